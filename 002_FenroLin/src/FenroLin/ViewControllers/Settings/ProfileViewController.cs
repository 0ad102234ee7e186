/*
 * Exposes the current employee's profile fields as read-only string properties, each reading
 * `EmployeeData.GetInstance()` on every access so values reflect its state at that moment. No
 * state is cached in this class.
 */
using AndroidX.AppCompat.View;
using AndroidX.AppCompat.Widget;
using FenroLin.Interfaces;
using MimeRo.Models;
using MimeRo.UserControls;

namespace FenroLin.ViewControllers.Settings
{
    public class ProfileViewController
    {
        public string Name { get { return EmployeeData.GetInstance().EmpName; } }
        public string EMPID { get { return EmployeeData.GetInstance().EmpId; } }
        public string EmailID { get { return EmployeeData.GetInstance().EmpEmailId; } }
        public string NTID { get { return EmployeeData.GetInstance().EmpNTId; } }
        public string ProfileURL
        {
            get
            {
                // A null, empty or whitespace-only photo URL is returned as an empty string, so
                // callers never receive null here.
                if (!string.IsNullOrWhiteSpace(EmployeeData.GetInstance().EmpPhotoURL))
                {
                    return EmployeeData.GetInstance().EmpPhotoURL;
                }
                else return "";
            }
        }
        public string Dept { get { return EmployeeData.GetInstance().EmpDept; } }
        public string RegisteredOn { get { return EmployeeData.GetInstance().RegisterdDate; } }
    }
}
