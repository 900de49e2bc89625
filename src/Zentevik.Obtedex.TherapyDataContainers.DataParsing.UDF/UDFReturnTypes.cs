namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.UDF
{
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Zentevik.Obtedex.TherapyDataContainers.PTD;

    /// <summary>
    /// Return status from parser.
    /// </summary>
    public class UDFParsingReturnStatus
    {
        /// <summary>
        /// Gets or sets status result from parser.
        /// </summary>
        /// <value>The status value.</value>
        public UDFParsingStatus Status { get; set; }

        /// <summary>
        /// Gets or sets overall validation results as reported by the UDF parser.
        /// </summary>
        /// <value>The validation results value</value>
        public ValidationResults UDFValidationResults
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets overall validation results as reported by the PTD parser.
        /// </summary>
        /// <value>The validation results value</value>
        public ValidationResults PTDValidationResults
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the parsed UDFDownload data.
        /// </summary>
        public UDFDownload UDFDownloadData { get; set; }

        /// <summary>
        /// Gets or sets the parsed Download data.
        /// </summary>
        public DownloadInfo Download
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the UDFParsingReturnStatus class.
        /// </summary>
        public UDFParsingReturnStatus()
        {
            // Defaults to Success, while the validation results and parsed data stay null until
            // set. A default instance therefore says nothing about what was parsed.
            this.Status = UDFParsingStatus.Success;
        }

        /// <summary>
        /// Initializes a new instance of the UDFParsingReturnStatus class.
        /// </summary>
        /// <param name="status">Status of parsing.</param>
        /// <param name="udfValidationResults"> Validation results from UDF Parser.</param>
        /// <param name="ptdValidationResults"> Validation results from PTD Parser.</param>
        /// <param name="udfDownloadData">The parsed UDFDownload data.</param>
        /// <param name="download">The parsed Download data.</param>
        public UDFParsingReturnStatus(UDFParsingStatus status, ValidationResults udfValidationResults, ValidationResults ptdValidationResults, UDFDownload udfDownloadData, DownloadInfo download)
        {
            // Arguments are stored as given, nulls included. The results objects are shared by
            // reference, not copied.
            this.Status = status;
            this.UDFValidationResults = udfValidationResults;
            this.PTDValidationResults = ptdValidationResults;
            this.UDFDownloadData = udfDownloadData;
            this.Download = download;
        }
    }
}
