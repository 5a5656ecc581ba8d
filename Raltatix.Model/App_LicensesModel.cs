/*
 * Holds one license record as a plain data object. Each public property reads and writes its own
 * private field with no validation, conversion or cross-field check, so any combination of values
 * can be stored. A new instance starts with zero numbers, empty strings, false and
 * DateTime.MinValue dates, which is how an unset value looks to code that reads it.
 */
namespace Raltatix.Model
{
    using System;
    public class App_LicensesModel
    {
        public int LicenseID
        {
            get { return _licenseID; }
            set { _licenseID = value; }
        }

        public int LicenseModelID
        {
            get { return _licenseModelID; }
            set { _licenseModelID = value; }
        }

        public string PurchaseType
        {
            get { return _purchaseType; }
            set { _purchaseType = value; }
        }

        /// <summary>
        /// DateTime is a value type, so this cannot be null; until assigned it reads
        /// DateTime.MinValue, and the same holds for every date property below, so a "no date"
        /// check has to compare against that value.
        /// </summary>
        public DateTime PurchasedOn
        {
            get { return _purchasedOn; }
            set { _purchasedOn = value; }
        }

        public DateTime TerminatedOn
        {
            get { return _terminatedOn; }
            set { _terminatedOn = value; }
        }

        public DateTime PurchaseExpiresOn
        {
            get { return _purchaseExpiresOn; }
            set { _purchaseExpiresOn = value; }
        }

        /// <summary>
        /// Stored as given, with no rounding and no sign check, so a negative or fractional amount
        /// passes through unchanged.
        /// </summary>
        public decimal AmountPaid
        {
            get { return _amountPaid; }
            set { _amountPaid = value; }
        }


        public DateTime NextPurchaseDate
        {
            get { return _nextPurchaseDate; }
            set { _nextPurchaseDate = value; }
        }

        /// <summary>
        /// The flag and MaintenanceSupportCost are independent; setting this to false leaves any
        /// cost already stored in place.
        /// </summary>
        public bool MaintenanceSupportAgreement
        {
            get { return _maintenanceSupportAgreement; }
            set { _maintenanceSupportAgreement = value; }
        }

        public decimal MaintenanceSupportCost
        {
            get { return _maintenanceSupportCost; }
            set { _maintenanceSupportCost = value; }
        }


        public string MaintenanceRenewalDetail
        {
            get { return _maintenanceRenewalDetail; }
            set { _maintenanceRenewalDetail = value; }
        }
        
        public string LicenseTerm
        {
            get { return _licenseTerm; }
            set { _licenseTerm = value; }
        }

        public DateTime NextRenawalDate
        {
            get { return _nextRenawalDate; }
            set { _nextRenawalDate = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }


        public string Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }


        /// <summary>
        /// Unit and MultiplyingFactor are only stored side by side; nothing here combines them.
        /// </summary>
        public int Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }


        /// <summary>
        /// Defaults to 0, so a value multiplied by it stays 0 until this is set, for example 5
        /// units times the default factor gives 0.
        /// </summary>
        public decimal MultiplyingFactor
        {
            get { return _multiplyingFactor; }
            set { _multiplyingFactor = value; }
        }


        public string Maintenance
        {
            get { return _maintenance; }
            set { _maintenance = value; }
        }

        /// <summary>
        /// Kept as free text rather than a number, so no parsing or range check happens here.
        /// </summary>
        public string ToalLicenses
        {
            get { return _toalLicenses; }
            set { _toalLicenses = value; }
        }
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public string Documents
        {
            get { return _documents; }
            set { _documents = value; }
        }
        public int ContractID
        {
            get { return _contractID; }
            set { _contractID = value; }
        }
        public string PONumber
        {
            get { return _pONumber; }
            set { _pONumber = value; }
        }
        /// <summary>
        /// Both CreatedBy and UpdatedBy start at 0 and are only set by callers.
        /// </summary>
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        
        public int UpdatedBy
        {
            get { return _updatedBy; }
            set { _updatedBy = value; }
        }

        #region Private Variables.

        /// <summary>
        /// Initializers give every string field string.Empty, so reads return a non-null string
        /// unless a caller assigns null, which the setters accept as is.
        /// </summary>
        private int _licenseID = 0;
        private int _licenseModelID = 0;
        private string _purchaseType = string.Empty;
        private DateTime _purchasedOn = DateTime.MinValue;
        private DateTime _terminatedOn = DateTime.MinValue;
        private DateTime _purchaseExpiresOn = DateTime.MinValue;
        private decimal _amountPaid = 0;
        private DateTime _nextPurchaseDate = DateTime.MinValue;
        private bool _maintenanceSupportAgreement = false;
        private decimal _maintenanceSupportCost = 0;
        private string _maintenanceRenewalDetail = string.Empty;
        private string _licenseTerm = string.Empty;
        private DateTime _nextRenawalDate = DateTime.MinValue;
        private string _status = string.Empty;
        private string _platform = string.Empty;
        private int _unit = 0;
        private decimal _multiplyingFactor = 0;
        private string _maintenance = string.Empty;
        private string _toalLicenses = string.Empty;
        private string _notes = string.Empty;
        private string _documents = string.Empty;
        private int _contractID = 0;
        private string _pONumber = string.Empty;
        private int _createdBy = 0;
        private int _updatedBy = 0;
        #endregion
    }
}
