/*
 * Describes pay slips as returned by a service: a pay cycle list entry, the full slip for one
 * cycle with income and discount lines, and the input that picks an employee and cycle. Money
 * amounts and day counts are strings, so arithmetic needs parsing first.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenroLin.Models.PaySlips
{
    public class PaySlipCycle
    {
        public string cut_date;
        public string cycle_name;
        public string payday;
        public string id;
        public string month;
        public string cycle_id;
        public string total_salary;


    }

    public class PaySlipDetail
    {
        public string double_ot;
        public string empid;
        public string subprogram;
        public string actual_working_days;
        public string ot;
        public string employee_name;
        public string program;
        public string schedule;
        public string netPay;
        public string total_incommes;
        public string total_discounts;
        public string hours_to_deduct;
        public List<Incommes> incommes;
        /// <summary>
        /// Discount lines are read into the Incommes type, which has the same amount and name
        /// fields as Discounts.
        /// </summary>
        [JsonProperty("discounts")]
        public List<Incommes> discounts;
        public string nit;
        public string period_of_payment;
        public string start_date;
        public class Discounts
        {
            public string amount;
            public string name;
        }
        public class Incommes
        {
            public string amount;
            public string name;
        }
    }

    public class PaySlipInputModel
    {
        public int EmpId { get; set; }
        public string CycleId { get; set; }
    }
}
