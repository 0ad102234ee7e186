/*
 * Holds the signed-in user's profile as one shared instance, loaded lazily from the account store.
 * GetInstance and ResetInstance lock on the same object, so a reset cannot interleave with a first
 * load. Besides the identity fields, the object carries tokens, upgrade prompts and SOS contacts.
 */
using System.Collections.Generic;
using FenroLin.SQLiteTables;
using MimeRo.Droid;

namespace MimeRo.Models
{
    /// <summary>
    /// The signed-in employee (or non-employee) profile. GetInstance reads it once from the account
    /// store through CredentialsStoreImplementation; ResetInstance makes the next call read it again.
    /// The server's sign-in replies deserialize into it too.
    /// </summary>
    public class EmployeeData
    {
        /// <summary>
        /// Guards instance for both GetInstance and ResetInstance.
        /// </summary>
        private static readonly object lockObj = new object();
        private static EmployeeData instance;

        /// <summary>
        /// Every caller gets the same object, so a property change made through it is seen by all
        /// callers until ResetInstance.
        /// </summary>
        public static EmployeeData GetInstance()
        {
            lock (lockObj)
            {
                // If the store returns null, instance stays null and the next call tries the store
                // again.
                if (instance == null)
                    instance = CredentialsStoreImplementation.RetriveAccount();
                return instance;
            }
        }

        /// <summary>
        /// Only drops the cached object and leaves the account store as it is, so the next
        /// GetInstance reloads whatever the store holds.
        /// </summary>
        public static void ResetInstance()
        {
            lock (lockObj)
            {
                instance = null;
            }
        }

        public string EmpId { get; set; }
        public string EmpName { get; set; }
        public string EmpDept { get; set; }
        public string EmpEmailId { get; set; }
        public string EmpNTId { get; set; }
        public string EmpDesignation { get; set; }
        public int EmpGeoId { get; set; }
        public int EmpLocalGeoId { get; set; }
        public string EmpCity { get; set; }
        public string EmpCountry { get; set; }
        public int ADStatus { get; set; }
        public int FenroLinId { get; set; }
        public string UserToken { get; set; }
        public string FenroLinKey { get; set; }
        public int DeviceId { get; set; }
        public string RegisterdDate { get; set; }
        public string Domain { get; set; }
        /// <summary>Kept encrypted.</summary>
        public string EmpPwd { get; set; }
        public string SafeTraxAuthToken { get; set; }
        public double SafeTraxAuthTokenExpiry { get; set; }
        public string SaveSafeTraxAuthResponse { get; set; }
        public string Level { get; set; }
        public string Grade { get; set; }
        public string Gender { get; set; }
        public string EmpPhotoURL { get; set; }
        /// <summary>1 for staff, 0 for non-staff.</summary>
        public int IsEmployee { get; set; }
        public string NonEmpLoginId { get; set; }
        public string NonEmpId { get; set; }
        public string NonEmpPwd { get; set; }

        public int LocationTracker { get; set; }
        public int IsToast { get; set; }
        public string VersionAlert { get; set; }
        public string LiveVersion { get; set; }
        public List<SOSContacts> sosList { get; set; }
        public string ShouldShowUpgradeMsg { get; set; }
        public string ShouldForceUpgrade { get; set; }
        public string UpgradeMsg { get; set; }
        public string ForceUpgradeMsg { get; set; }
        public string UpgradeMsgVDisplayText { get; set; }
        public string UpgradeMsgButtonText { get; set; }
        public string ForceUpgradeMsgVDisplayText { get; set; }
        public string ForceUpgradeMsgButtonText { get; set; }
        public string UpgradeMsgSubTitleText { get; set; }
        public string ForceUpgradeMsgSubTitleText { get; set; }
    }
}
