using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

namespace JalviRio.ZalveRex.TunerGenius.Client
{
    /// <summary>
    /// Data captured from the SDR socket interface. 
    /// </summary>
    public class ResponseData : IDisposable
    {
        /// <summary>
        /// Raw response string returned from the device
        /// </summary>
        public string Raw { get; set; }
        /// <summary>
        /// Type of request (Request, Response, Command, Subscribe)
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Sequence number of the response (should be echoed in the reply)
        /// </summary>
        public int SequenceNumber { get; set; }
        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Name of the command sent (NOTE that the leading 'c' is removed from the command, subscription, or response)
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// Data sent back from the device after the command (the leading command name and sequence is removed from the response).
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// Indication of whether the ErrorCode == 0;
        /// </summary>
        public bool IsValid { get { return ErrorCode == 0; } }

        /// <summary>
        /// Key/Value dictionary of the data
        /// </summary>
        public Dictionary<string, string> Values
        {
            get
            {
                // Null when Data is empty. A token without '=' maps to null; a token with more
                // than one '=' also maps to null, since only exactly two parts keep the value. A
                // repeated key makes ToDictionary throw. The dictionary is rebuilt on every read.
                return string.IsNullOrEmpty(Data) ? null : Data.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(it => it.Split(new[] { '=' }))
                        .ToDictionary(it => it[0], it => (it.Length == 2) ? it[1] : null);
            }
        }

        /// <summary>
        /// Parse the int Key value.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetInt(string name)
        {
            // The key is put into the pattern unescaped and matches anywhere, so "a" also matches
            // inside "freqa=...". Missing keys give 0; a present but non-numeric value throws.
            // Data must not be null.
            Match match = Regex.Match(this.Data, string.Format("{0}=(?<{0}>[^\\s]+)", name));
            if (match.Success)
                return Int32.Parse(match.Groups[name].Value);
            else
                return 0;
        }

        /// <summary>
        /// Parse a decimal value (with locale invariant)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public decimal GetDecimal(string name)
        {
            // Invariant culture keeps "14.074" parsed as 14.074 regardless of the local decimal
            // separator. Missing keys give 0, indistinguishable from a real zero.
            Match match = Regex.Match(this.Data, string.Format("{0}=(?<{0}>[^\\s]+)", name));
            if (match.Success)
                return decimal.Parse(match.Groups[name].Value, CultureInfo.InvariantCulture);
            else
                return 0;
        }

        #region IDisposable Members

        /// <summary>
        /// Holds no resources; present so instances can be used in using blocks.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Return the Raw response string.  
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Raw;
        }

    }
}
