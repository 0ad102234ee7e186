/*
 * Persists one signed-in user, either an employee or a non-employee, as a Xamarin.Auth Account
 * under the service name Constants.Configuration.AppLicationName, and reads it back into an
 * EmployeeData. The two save methods write flat string properties plus an IsEmployee flag of "1"
 * or "0". GetAccountFromAccounts maps those same keys back, parsing the numeric ones. Every read
 * and the delete use only the first account found for the service, so any further saved accounts
 * are ignored. Save outcomes are passed to FB.LogEvent with FBConstants event names, and caught
 * exceptions go to Debug.SendToServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenroLin.Exceptions;
using Xamarin.Auth;
using AccountStore = Xamarin.Auth.AccountStore;
using MimeRo.Models;
using Android.Content;
using MimeRo.Analytics;

namespace MimeRo.Droid
{
	public class CredentialsStoreImplementation
	{
		private static object lockObj = new object();
		/// <summary>
		/// Static cache of the last result of the parameterless RetriveAccount; the Context
		/// overload does not update it, and neither save method touches it.
		/// </summary>
		public static EmployeeData UserAccount;
		public CredentialsStoreImplementation()
		{

		}
		/// <summary>
		/// Stores a non-employee login, blanking the employee id fields and setting IsEmployee to
		/// "0". The Account is built before validation, so emp must be non-null or a
		/// NullReferenceException escapes outside the try. The save happens only when the login id,
		/// id and password are all non-blank; otherwise false is returned without writing.
		/// </summary>
		public static bool SaveNonEmployeeAccount(EmployeeData emp)
		{
			Account account = new Account();
			account.Properties.Add("NonEmpLoginId", emp.NonEmpLoginId);
			account.Properties.Add("ADStatus", emp.ADStatus.ToString());
			account.Properties.Add("NonEmpId", emp.NonEmpId);
			account.Properties.Add("IsEmployee", "0");
			account.Properties.Add("NonEmpPwd", emp.NonEmpPwd);
			account.Properties.Add("EmpId", "");
			account.Properties.Add("EmpNTId", "");
			account.Properties.Add("UserToken", emp.UserToken);
			account.Properties.Add("FenroLinKey", emp.FenroLinKey);
            // A null or whitespace photo URL is stored as an empty string, so the key is always
            // present with a non-null value.
            account.Properties.Add("EmpPhotoURL", $"{(!string.IsNullOrWhiteSpace(emp.EmpPhotoURL) ? emp.EmpPhotoURL : "")}");
			account.Username = emp.NonEmpLoginId;

			if (!string.IsNullOrWhiteSpace(emp.NonEmpLoginId) && !string.IsNullOrWhiteSpace(emp.NonEmpId) && !string.IsNullOrWhiteSpace(emp.NonEmpPwd))
			{
				try
				{
					// Unlike SaveAccount and the readers, this store is created without passing
					// CustomApplication.AppContext.
					AccountStore.Create().Save(account, Constants.Configuration.AppLicationName);
					FB.LogEvent(FBConstants.AccountStoreSuccessToSave, new Dictionary<string, string> { { "LoginStatus", "1" } });
					return true;
				}
				catch (Exception ex)
				{
					FenroLin.Exceptions.Debug.SendToServer(ex);
					FB.LogEvent(FBConstants.AccountStoreFailedToSave, new Dictionary<string, string> { { "Exception", ex.Message } });
					return false;
				}
			}
			else
			{
				FB.LogEvent(FBConstants.AccountStoreFailedToSave, new Dictionary<string, string> { { "HasNullValues", "Yes" } });
				return false;
			}
		}
		/// <summary>
		/// Stores an employee login with IsEmployee "1" and the non-employee id fields blanked,
		/// using EmpNTId as the username. Numeric fields are written with ToString and must parse
		/// back with int.Parse or double.Parse in GetAccountFromAccounts.
		/// </summary>
		public static bool SaveAccount(EmployeeData emp)
		{
			Account account = new Account();
			account.Properties.Add("EmpId", emp.EmpId);
			account.Properties.Add("EmpName", emp.EmpName);
			account.Properties.Add("EmpDept", emp.EmpDept);
			account.Properties.Add("EmpEmailId", emp.EmpEmailId);
			account.Properties.Add("EmpNTId", emp.EmpNTId);
			account.Properties.Add("EmpDesignation", emp.EmpDesignation);
			account.Properties.Add("EmpGeoId", emp.EmpGeoId.ToString());
			account.Properties.Add("EmpLocalGeoId", emp.EmpLocalGeoId.ToString());
            account.Properties.Add("EmpCity", emp.EmpCity);
			account.Properties.Add("EmpCountry", emp.EmpCountry);
			account.Properties.Add("ADStatus", emp.ADStatus.ToString());
			account.Properties.Add("FenroLinId", emp.FenroLinId.ToString());
			account.Properties.Add("UserToken", emp.UserToken);
			account.Properties.Add("FenroLinKey", emp.FenroLinKey);
			account.Properties.Add("DeviceId", emp.DeviceId.ToString());
			// Several keys differ from the property names (Registeredon, SafeTraxToken,
			// SafeTraxTokenExpiry, SafeTraxAuthResponse); the reader's switch uses these exact
			// keys, so renaming one here without the other loses that field on read.
			account.Properties.Add("Registeredon", emp.RegisterdDate);
			account.Properties.Add("Domain", emp.Domain);
			account.Properties.Add("EmpPwd", emp.EmpPwd);
			account.Properties.Add("SafeTraxToken", emp.SafeTraxAuthToken);
			account.Properties.Add("SafeTraxTokenExpiry", emp.SafeTraxAuthTokenExpiry.ToString());
			account.Properties.Add("SafeTraxAuthResponse", emp.SaveSafeTraxAuthResponse);
            account.Properties.Add("Level", emp.Level);
            account.Properties.Add("Grade", emp.Grade);
            account.Properties.Add("Gender", emp.Gender);
			account.Properties.Add("IsEmployee", "1");
			account.Properties.Add("EmpPhotoURL", $"{(!string.IsNullOrWhiteSpace(emp.EmpPhotoURL) ? emp.EmpPhotoURL : "")}");
			account.Properties.Add("NonEmpLoginId", "");
			account.Properties.Add("NonEmpId", "");
			account.Username = emp.EmpNTId;

			// Only null is rejected here, not empty strings as in the non-employee check; fields
			// written with ToString, and Level, Grade, Gender and EmpPhotoURL, are not checked.
			if (emp.EmpId != null && emp.EmpName != null && emp.EmpDept != null && emp.EmpEmailId != null && emp.EmpNTId != null && emp.EmpDesignation != null && emp.EmpCity != null && emp.EmpCountry != null && emp.UserToken != null && emp.FenroLinKey != null && emp.RegisterdDate != null && emp.Domain != null && emp.EmpPwd != null && emp.SafeTraxAuthToken != null && emp.SaveSafeTraxAuthResponse != null)
			{
				try
				{
					AccountStore.Create(CustomApplication.AppContext).Save(account, Constants.Configuration.AppLicationName);
					FB.LogEvent(FBConstants.AccountStoreSuccessToSave, new Dictionary<string, string> { { "ADStatus", "1" } });
					return true;
				}
				catch (Exception ex)
				{
					FenroLin.Exceptions.Debug.SendToServer(ex);
					FB.LogEvent(FBConstants.AccountStoreFailedToSave, new Dictionary<string, string> { { "Exception", ex.Message } });
					return false;
				}
			}
			else
			{
				FB.LogEvent(FBConstants.AccountStoreFailedToSave, new Dictionary<string, string> { { "HasNullValues", "Yes" } });
				return false;
			}
		}

		/// <summary>
		/// Reads the stored user with the given Context and returns a fresh EmployeeData without
		/// updating the static UserAccount.
		/// </summary>
		public static EmployeeData RetriveAccount(Context ctx)
		{
			var accounts = AccountStore.Create(ctx).FindAccountsForService(Constants.Configuration.AppLicationName);
			var userAccount = GetAccountFromAccounts(accounts);
			return userAccount;
		}

		/// <summary>
		/// Same read using CustomApplication.AppContext, and also caches the result in UserAccount.
		/// </summary>
		public static EmployeeData RetriveAccount()
		{
			var accounts = AccountStore.Create(CustomApplication.AppContext).FindAccountsForService(Constants.Configuration.AppLicationName);
			UserAccount = GetAccountFromAccounts(accounts);
			return UserAccount;
		}


		/// <summary>
		/// Maps the first account's properties onto a new EmployeeData by key; unknown keys are
		/// ignored and missing keys leave the field at its default. With no accounts it returns an
		/// empty EmployeeData, never null.
		/// </summary>
		private static EmployeeData GetAccountFromAccounts(IEnumerable<Account> accounts)
		{
			var empAccount = new EmployeeData();
			try
			{
				if (accounts.Count() > 0)
				{
					var acc = accounts.FirstOrDefault();

					foreach (var item in acc.Properties)
					{
						switch (item.Key)
						{
							case "EmpId":
								empAccount.EmpId = item.Value;
								break;
							case "EmpName":
								empAccount.EmpName = item.Value;
								break;
							case "EmpDept":
								empAccount.EmpDept = item.Value;
								break;
							case "EmpEmailId":
								empAccount.EmpEmailId = item.Value;
								break;
							case "EmpNTId":
								empAccount.EmpNTId = item.Value;
								break;
							case "EmpDesignation":
								empAccount.EmpDesignation = item.Value;
								break;
							case "EmpGeoId":
								// int.Parse throws on a non-numeric or empty value, and the catch
								// below then ends the loop, so properties enumerated after the bad
								// one stay unset while earlier ones are kept.
								empAccount.EmpGeoId = int.Parse(item.Value);
								break;
							case "EmpLocalGeoId":
								empAccount.EmpLocalGeoId = int.Parse(item.Value);
								break;
							case "EmpCity":
								empAccount.EmpCity = item.Value;
								break;
							case "EmpCountry":
								empAccount.EmpCountry = item.Value;
								break;
							case "ADStatus":
								empAccount.ADStatus = int.Parse(item.Value);
								break;
							case "FenroLinId":
								empAccount.FenroLinId = int.Parse(item.Value);
								break;
							case "UserToken":
								empAccount.UserToken = item.Value;
								break;
							case "FenroLinKey":
								empAccount.FenroLinKey = item.Value;
								break;
							case "DeviceId":
								empAccount.DeviceId = int.Parse(item.Value);
								break;
							case "Registeredon":
								empAccount.RegisterdDate = item.Value;
								break;
							case "Domain":
								empAccount.Domain = item.Value;
								break;
							case "EmpPwd":
								empAccount.EmpPwd = item.Value;
								break;
							case "SafeTraxToken":
								empAccount.SafeTraxAuthToken = item.Value;
								break;
							case "SafeTraxTokenExpiry":
								empAccount.SafeTraxAuthTokenExpiry = double.Parse(item.Value);
								break;
							case "SafeTraxAuthResponse":
								empAccount.SaveSafeTraxAuthResponse = item.Value;
								break;
                            case "Level":
                                empAccount.Level = item.Value;
                                break;
                            case "Grade":
                                empAccount.Grade = item.Value;
                                break;
                            case "Gender":
                                empAccount.Gender = item.Value;
                                break;
							case "EmpPhotoURL":
								empAccount.EmpPhotoURL = item.Value;
								break;
							case "NonEmpLoginId":
								empAccount.NonEmpLoginId = item.Value;
								break;
							case "NonEmpId":
								empAccount.NonEmpId = item.Value;
								break;
							case "IsEmployee":
								empAccount.IsEmployee = int.Parse(item.Value);
								break;
							case "NonEmpPwd":
								empAccount.NonEmpPwd = item.Value;
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are reported and swallowed, so callers receive a possibly partial object
				// rather than an exception.
				FenroLin.Exceptions.Debug.SendToServer(ex);
				Utils.Logger.Print(ex.Message);
			}
			return empAccount;
		}

		/// <summary>
		/// True when at least one account exists for the service name, whether it is an employee or
		/// a non-employee entry.
		/// </summary>
		public static bool IsAccountExist()
		{
			var accounts = AccountStore.Create(CustomApplication.AppContext).FindAccountsForService(Constants.Configuration.AppLicationName);
			if (accounts.Count() > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Deletes only the first account for the service and returns whether one was found; both
		/// outcomes are reported under AccountStoreSuccessToSave, told apart by the DeleteAccount
		/// value.
		/// </summary>
		public static bool DeleteAccount()
		{
			var accounts = AccountStore.Create(CustomApplication.AppContext).FindAccountsForService(Constants.Configuration.AppLicationName);
			if (accounts.Count() > 0)
			{
				var acc = accounts.FirstOrDefault();
				FB.LogEvent(FBConstants.AccountStoreSuccessToSave, new Dictionary<string, string> { { "DeleteAccount", "1" } });
				AccountStore.Create(CustomApplication.AppContext).Delete(acc, Constants.Configuration.AppLicationName);
				return true;
			}
			else
			{
				FB.LogEvent(FBConstants.AccountStoreSuccessToSave, new Dictionary<string, string> { { "DeleteAccount", "0" } });
				return false;
			}
		}


	}
}
