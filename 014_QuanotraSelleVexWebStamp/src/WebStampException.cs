using System;
using System.ServiceModel;

namespace Quanotra.SelleVex.WebStamp
{
    /// <summary>
    /// Exception thrown by Webstamp
    /// </summary>
    public class WebStampException: Exception
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public int Code { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebStampException"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="message">The message.</param>
        public WebStampException(FaultCode code, string message): base(message)
        {
            // The fault code name is expected to be numeric, for example "1003" becomes 1003.
            try
            {
                Code = int.Parse(code.Name);
            }
            catch
            {
                // Any code name that does not parse, or a null code, yields -1 instead of throwing
                // from the constructor.
                Code = -1;
            }
        }
    }
}
