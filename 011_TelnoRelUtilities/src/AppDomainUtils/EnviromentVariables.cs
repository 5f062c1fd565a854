using System;
using System.Collections.Generic;
using System.Linq;

namespace TelnoRel.Utilities.AppDomainUtils
{
    /// <summary>
    /// Reads the process environment variables.
    /// </summary>
    public class EnviromentVariables
    {
        /// <summary>
        /// Return the enviroment variables in coupls key - value
        /// </summary>
        /// <returns>Dictionary<string, string></returns> 
        public static Dictionary<string, string> GetEnvironmentVariables()
        {

            // The casts assume string keys and values, which is what
            // Environment.GetEnvironmentVariables returns; a duplicate key would make ToDictionary
            // throw.
            return Environment.GetEnvironmentVariables()
                .Cast<System.Collections.DictionaryEntry>()
                .ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);
        }
    }
}
