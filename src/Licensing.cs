using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;


namespace StayAwake
{
    public static partial class Licensing
    {
        public static String productName;

        public static List<String> hashList = new List<string>();

        /// <summary>
        /// This method will take this (string key) and check against the list of hashes.
        /// </summary>
        /// <param name="key">This is a valid key that will match one of the hashes</param>
        /// <returns>True if it is a valid key, false if it is not a valid key.</returns>
        public static bool ValidateLicense (this String key)
        {
            key = key.ToLower().Trim();
            if (StayAwake.Licensing.hashList.Contains(key))
            {
                return true;
            } else
            {
                return false;
            }
        }

        /// <summary>
        /// This method will take this (string key) and check it against the list of hashes.  If it is good, it will add it
        /// to the registry.
        /// </summary>
        /// <param name="key">This is a valid key that will match one of the hashes</param> 
        /// <returns>True if it is added to the registry.  Otherwise false.</returns>
        public static bool AddLicensekey(this String key)
        {
            if (key.ValidateLicense())
            {
                RegistryHelpers.SetKey(productName, "key", key);
                return true;
            } else
            {
                return false;
            };
        }
        /// <summary>
        /// This method will check a registry for a key.  If the key is returned, it will then validate it against the list of hashes.
        /// </summary>
        /// <returns>True if the registry contains a valid license key for the productName'</returns>
        public static bool CheckLicense()
        {
            String key = RegistryHelpers.GetKey(productName, "key");
            if (string.IsNullOrEmpty(key)){
                return false;
            } else
            {
                return key.ValidateLicense();
            }
            

        }
    }
}
