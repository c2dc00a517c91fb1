/*
 * Starts the desktop client in a fixed order: logging, preferences, parameters from the web API, a
 * version check, login, revalidation of saved private lobbies, and finally the main window.
 * Several stages end the program early by returning from Main: missing parameters, a missing or
 * different client version, or no logged-in user. Preferences, the login token and the private
 * lobbies are each read from, and written back to, files under config\ in the current directory.
 * Any uncaught exception is logged as fatal, and the closing message is logged on every exit path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Runtime;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using BelveLia.Utils;
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelveLia
{
	static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);


				#region Init App Preferences
				// The log file is written in the folder the program runs from, beside config\.
				log4net.GlobalContext.Properties["LogFolder"] = Directory.GetCurrentDirectory();
				// This runs after LogFolder is set, so the log file location can use that
				// property.
				log4net.Config.XmlConfigurator.Configure();
				Logger.Instance.Info("App initializing!");

				var preferencesFile = string.Format(@"{0}\config\preferences.conf", Directory.GetCurrentDirectory());
				AppPreferences appPreferences = null;
				Logger.Instance.Debug(string.Format("Loading preferences file : {0}", preferencesFile));
				if (File.Exists(preferencesFile))
				{
					try
					{
						Logger.Instance.Debug(string.Format("Loading preferences file : {0}", preferencesFile));
						// A saved VanaraUDPHelper choice is switched to NetstatUDPHelper in memory on every
						// load. This block does not rewrite the file.
						appPreferences = ConfigSerializer.DeserializePreferences();
						/// Change default detection method to NetstatUDPHelper
						if (appPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.VanaraUDPHelper)
						{
							appPreferences.ServerDetectionMethod = ServerDetectionMethodEnum.NetstatUDPHelper;
						}

					}
					catch (Exception)
					{
						// A failed load leaves appPreferences null, so the default block below
						// builds fresh preferences and writes them over the file.
						Logger.Instance.Warn("Error while loading preferences file, a new file file will be created!");
					}
				}
				if (appPreferences == null)
				{
					Logger.Instance.Debug("Preferences file is missing or corrupted, loading default preferences ...");
					// Load default preferences
					var inputLanguage = System.Globalization.CultureInfo.InstalledUICulture;
					LanguageEnum lang = LanguageEnum.English;
					// The language is taken from the installed UI culture name: "fr-FR" gives
					// Français, "es-MX" gives Española, and anything else gives English.
					if (inputLanguage.Name.ToLower().StartsWith("fr"))
						lang = LanguageEnum.Français;
					else if (inputLanguage.Name.ToLower().StartsWith("es"))
						lang = LanguageEnum.Española;

					appPreferences = new AppPreferences()
					{
						Language = lang,
						EnableSound = SwitchEnum.On,
                        UseHttps = true,
						ServerDetectionMethod = ServerDetectionMethodEnum.NetstatUDPHelper,
					};

					// Defaults are saved at once, so the next start finds a preferences file.
					ConfigSerializer.SerializePreferences(appPreferences);
				}
				Logger.Instance.Debug(string.Format("Preferences loaded : {0}{1}", Environment.NewLine, JsonConvert.SerializeObject(appPreferences, Newtonsoft.Json.Formatting.Indented)));
				#endregion

                Logger.Instance.Debug("Getting parameters from BelveLia WebAPI");
                Dictionary<string, Parameter> appParameters = new Dictionary<string, Parameter>();
                /// We try to get parameters from BelveLia WebAPI
                /// If an error occured while getting parameters a message will be displayed
                /// and application will close
                for (int i = 1; i <= 3; i++)
                {
                    appParameters = BelveLiaWebApi.GetParameters(appPreferences);
                    if (appParameters == null)
                    {
                        Logger.Instance.Debug(string.Format("Try #{0} - Error while trying to get parameters from database", i));
                        continue;
                    }
                    break;
                }
                // An empty dictionary ends the retry loop on the first try but is still treated
                // here as a failure.
                if (appParameters == null || appParameters.Keys.Count == 0)
                {
                    Logger.Instance.Fatal("Unable to load parameters, application will close!");
                    return;
                }
                Logger.Instance.Debug("Parameters are loaded");

                /// Check if client version is valid, if not an update is needed
                if (appParameters.ContainsKey("ClientVersion"))
                {
                    if (appParameters["ClientVersion"].StringValue != Assembly.GetExecutingAssembly().GetName().Version.ToString())
                    {
                        Logger.Instance.Debug("Client is out of date, update needed!");
                        FrmUpdateRequired frm = new FrmUpdateRequired(appPreferences);
                        frm.ShowDialog();
                        return;
                    }
                }
                else
                {
                    Logger.Instance.Fatal("Parameters from database does not contains client version!");
                    return;
                }

                #region Login
                var loginFile = string.Format(@"{0}\config\login.conf", Directory.GetCurrentDirectory());
				AutoLogin appLogin = null;
				if (File.Exists(loginFile))
				{
					appLogin = ConfigSerializer.DeserializeAutoLogin();
				}



				/// AUTO LOGIN
				BelveLiaPrivateUser appUser = null;
				// Auto-login is attempted only when a non-empty token was saved; the machine name
				// is sent as the token scope.
				if (appLogin != null && appLogin.TokenUid != null && !string.IsNullOrEmpty(appLogin.TokenUid))
				{
                    /// Request a Login using token uid
                    var tokenLoginRequest = new TokenLoginRequest()
                    {
                        TokenUid = appLogin.TokenUid,
                        TokenScope = Environment.MachineName
                    };
                    /// We try to login using token
                    /// If an error occured while making request, obviously a login didn't happened
                    LoginResponse tokenLoginResponse = BelveLiaWebApi.TokenLogin(appPreferences, tokenLoginRequest);
                    // A null response from a failed request, an unsuccessful response and a
                    // response with no user are all treated alike, as no login.
                    if(tokenLoginResponse != null && tokenLoginResponse.IsSuccess && tokenLoginResponse.User != null)
                    {
                        appUser = tokenLoginResponse.User;
                    }

                    if(appUser != null)
                    {
                        FrmAutoLogin frmAL = new FrmAutoLogin(appPreferences, appUser);
                        // If the user accepts, the token is replaced by the one the server
                        // returned and the use count goes up by one.
                        if (frmAL.ContinueAs())
                        {
                            appLogin.TokenUid = appUser.LoginToken.TokenUid;
                            appLogin.NumberOfUse++;
                            if (appPreferences.EnableSound == SwitchEnum.On)
                                AudioUtils.PlayWeShallSailTogether();
                        }
                        else
                        {
                            // If the user declines, the token is cleared so the next start skips
                            // auto-login, and the null user sends the flow to the login form
                            // below.
                            appLogin.TokenUid = null;
                            appUser = null;
                            appLogin.NumberOfUse = 0;
                        }
                    }
                    else
                    {
                        appLogin.TokenUid = null;
                        appUser = null;
                        appLogin.NumberOfUse = 0;
                    }
					// login.conf is rewritten in every branch of the token path, whether it
					// succeeded, was declined or failed.
					ConfigSerializer.SerializeAutoLogin(appLogin);
				}

				if (appUser == null)
				{
					frmHome frmLogin = new frmHome(appPreferences);
					appUser = frmLogin.GetLoggedUser();
				}

				// Closing the login form without logging in ends the program here.
				if (appUser == null)
					return;
				// login.conf is overwritten again with the user's current token and the server's
				// Used count. This count replaces the incremented NumberOfUse saved a few lines
				// earlier.
				if (appUser.LoginToken != null)
				{
					appLogin = new AutoLogin()
					{
						TokenUid = appUser.LoginToken.TokenUid,
						NumberOfUse = appUser.LoginToken.Used
					};
					ConfigSerializer.SerializeAutoLogin(appLogin);
				}
				#endregion



				#region Get Persistent Private Lobbies
				var appPrivateLobbiesFile = string.Format(@"{0}\config\privateLobbies.conf", Directory.GetCurrentDirectory());
				PersistentPrivateLobbies persistentPrivateLobbies = new PersistentPrivateLobbies();
				if (File.Exists(appPrivateLobbiesFile))
				{
					persistentPrivateLobbies = ConfigSerializer.DeserializePersistentPrivateLobbies();
					if (persistentPrivateLobbies.PrivateLobbies.Count > 0)
					{
						///  Contact BelveLia WebAPI to revalidate private lobbies
						PersistentPrivateLobbiesRequest persistentPrivateLobbiesRequest = new PersistentPrivateLobbiesRequest()
						{
							PersistentPrivateLobbies = persistentPrivateLobbies.PrivateLobbies.Select(l => l.PrivateHash).ToList()
						};
						PersistentPrivateLobbiesResponse persistentPrivateLobbiesResponse = BelveLiaWebApi.ValidatePrivateLobbies(appPreferences, persistentPrivateLobbiesRequest);
						// The list is replaced and saved only when validation succeeds; otherwise
						// the unvalidated saved lobbies are passed on and the file is left
						// unchanged.
						if (persistentPrivateLobbiesResponse != null && persistentPrivateLobbiesResponse.IsSuccess)
						{
							persistentPrivateLobbies.PrivateLobbies = persistentPrivateLobbiesResponse.ValidPrivateLobbies;
							ConfigSerializer.SerializePersistentPrivateLobbies(persistentPrivateLobbies);
						}
					}
				}
				#endregion



				FrmBelveLia frmFC = new FrmBelveLia(appPreferences, appUser, persistentPrivateLobbies);
				// ShowDialog blocks until the main window closes, after which Main ends through
				// the finally block.
				frmFC.ShowDialog();
			}
			catch (Exception e)
			{
				Logger.Instance.Fatal("Unexpected error!", e);
			}
			finally
			{
				Logger.Instance.Info(string.Format("Application is closing ... {0}", Environment.NewLine));
			}
		}
	}
}
