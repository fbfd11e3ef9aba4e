using System;
using System.Threading;
using System.Resources;
using Microsoft.Win32;
using System.Globalization;

namespace RalveLia
{
    /// <summary>
    /// Class to handle all localization needs: reading the current culture from registry for localized process
    /// </summary>
    public class Localize
    {
        //localization strings:
        private const string AppScanRegistryName = @"Software\Ralvelia\AppScan";
        /// <summary>
        /// Registry names read under HKLM: value Locale in the AppScanRegistryName +
        /// "\Localization" subkey.
        /// </summary>
        private const string LocalizedRegistryValue = "Localized";
        private const string LocalizationRegistryName = @"\Localization";//sub key
        private const string LocaleRegistryValue = "Locale";
        //singleton instance
        static private Localize localizeInstance;
        //exception - member for recording exceptions thrown by the constructor
        static private Exception exception;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isDefault">set to true if reading the localization from registry failed.</param>
        private Localize(ref bool isDefault)
        {
            // Any failure, such as a missing key, no access rights or an unknown culture name, is
            // recorded for Instance to rethrow instead of being thrown here.
            try 
            {
                // CreateSubKey creates the key when it is absent, which can fail without write
                // rights to HKLM. That failure lands in the catch below.
                using(RegistryKey localizationkKey = Registry.LocalMachine.CreateSubKey(AppScanRegistryName + LocalizationRegistryName,
                    RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (localizationkKey != null)
                    {
                        //read Locale value from registry - if it exists
                        object locale = localizationkKey.GetValue(LocaleRegistryValue);
                        // With no Locale value the thread keeps its current culture and no error
                        // is raised.
                        if (locale != null)
                        {
                            //read culture from registry and set it 
                            CultureInfo culture = new CultureInfo(locale.ToString(), true);
                            // Only the calling thread's culture changes. Other threads keep their
                            // own.
                            Thread.CurrentThread.CurrentCulture = culture;
                            Thread.CurrentThread.CurrentUICulture = culture;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                isDefault = true;
                exception = e;
            }
        }

        /// <summary>
        /// Property - get singleton instance for an assembly
        /// </summary>
        static public Localize Instance
        {
            get 
            {
                // The lock makes sure the registry is read and the culture set only once, even if
                // several threads ask at the same time.
                lock (localizeInstanceLock)
                {
                    //if instance does not exist - create localizeInstance, run constructor

                    if (localizeInstance == null)
                    {
                        bool isDefault = false;
                        localizeInstance = new Localize(ref isDefault);
                        //if constructor has an exception - and localizeInstance is set to default - throw it
                        if (isDefault)
                        {
                            // After a failure the instance is still stored, so only the first
                            // access throws. Later accesses return it without an error.
                            throw exception;
                        }
                    }
                    return localizeInstance;
                }
            }
        }

        /// <summary>
        /// Returns current culture (e.g. "en-US")
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get { return Thread.CurrentThread.CurrentCulture; }
        }

        /// <summary>
        /// Declared after Instance, but static field initializers run before any static member is
        /// used, so the lock object is never null.
        /// </summary>
        static private object localizeInstanceLock = new Object();

        /// <summary>
        /// Call to force instantiation of this class for possibility to 
        /// catch exceptions
        /// </summary>
        public void Initialize()
        {
        } 
    }

}
