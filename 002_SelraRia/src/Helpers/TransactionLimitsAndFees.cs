/*
 * Holds the amount limits and fee settings for one TransactionTypes value, kept as USD and ZAR
 * pairs. The constructor that takes a transaction type first zeroes most settings. It then scans
 * the FeesData collection from the application settings and copies values from every entry whose
 * TransactionType text equals the enum member's name. The properties only store and return their
 * backing fields, so nothing here applies a limit or computes a fee; callers read the values and
 * do that themselves.
 */
using System;
namespace SelraRia.Helpers
{
    public class TransactionLimitsAndFees
    {
        /// <summary>
        /// Neither constructor assigns this, so ExchangeRate stays 0 until a caller sets it.
        /// </summary>
        private Double _exchangerate;
        private Double _feePerce;
        private TransactionTypes _transType;

        private Double _minAmountUSD;
        private Double _MaxAmountUSD;
        private Double _minAmountZAR;
        private Double _MaxAmountZAR;
        private Double _minFeeZAR;
        private Double _maxFeeZAR;
        private Double _minFeeUSD;
        private Double _maxFeeUSD;
        /// <summary>
        /// Filled from the CapFee setting and exposed as LimitOnFeeApplies.
        /// </summary>
        private Boolean _LimitonFeeApplies;

        /// <summary>
        /// The rate and bounds for the second withdrawal fee come from fixed numbers in the
        /// constructor, not from settings, and are assigned only when a matching entry is found.
        /// </summary>
        private Boolean _applySecondWithdrawalFee;
        private Double _SecondWithdrawalFeePerc;
        private Double _minSecondWithFeeZAR;
        private Double _maxSecondWithFeeZAR;
        private Double _minSecondWithFeeUSD;
        private Double _maxSecondWithFeeUSD;
        private Double _CompulsoryFeeUSD;
        private Double _CompulsoryFeeZAR;

        public double ExchangeRate
        {
            get { return _exchangerate; }
            set { _exchangerate = value; }
        }

        public double FeePercent
        {
            get { return _feePerce; }
            set { _feePerce = value; }
        }

        public TransactionTypes TransactionType
        {
            get { return _transType; }
            set { _transType = value; }
        }

        public double MinAmountUSD
        {
            get { return _minAmountUSD; }
            set { _minAmountUSD = value; }
        }

        public double MaxAmountUSD
        {
            get { return _MaxAmountUSD; }
            set { _MaxAmountUSD = value; }
        }

        public double MinAmountZAR
        {
            get { return _minAmountZAR; }
            set { _minAmountZAR = value; }
        }

        public double MaxAmountZAR
        {
            get { return _MaxAmountZAR; }
            set { _MaxAmountZAR = value; }
        }

        public double MinFeeZAR
        {
            get { return _minFeeZAR; }
            set { _minFeeZAR = value; }
        }

        public double MaxFeeZAR
        {
            get { return _maxFeeZAR; }
            set { _maxFeeZAR = value; }
        }

        public double MinFeeUSD
        {
            get { return _minFeeUSD; }
            set { _minFeeUSD = value; }
        }

        public double MaxFeeUSD
        {
            get { return _maxFeeUSD; }
            set { _maxFeeUSD = value; }
        }

        public bool LimitOnFeeApplies
        {
            get { return _LimitonFeeApplies; }
            set { _LimitonFeeApplies = value; }
        }

        public bool ApplySecondWithdrawalFee
        {
            get { return _applySecondWithdrawalFee; }
            set { _applySecondWithdrawalFee = value; }
        }

        public double SecondWithdrawalFeePerc
        {
            get { return _SecondWithdrawalFeePerc; }
            set { _SecondWithdrawalFeePerc = value; }
        }

        public double MinSecondWithFeeZAR
        {
            get { return _minSecondWithFeeZAR; }
            set { _minSecondWithFeeZAR = value; }
        }

        public double MaxSecondWithFeeZAR
        {
            get { return _maxSecondWithFeeZAR; }
            set { _maxSecondWithFeeZAR = value; }
        }

        public double MinSecondWithFeeUSD
        {
            get { return _minSecondWithFeeUSD; }
            set { _minSecondWithFeeUSD = value; }
        }

        /// <summary>
        /// Reads and writes _maxSecondWithFeeUSD even though the property name is shorter.
        /// </summary>
        public double MaxSecondFeeUSD
        {
            get { return _maxSecondWithFeeUSD; }
            set { _maxSecondWithFeeUSD = value; }
        }

        public double CompulsoryFeeUSD
        {
            get { return _CompulsoryFeeUSD; }
            set { _CompulsoryFeeUSD = value; }
        }

        public double CompulsoryFeeZAR
        {
            get { return _CompulsoryFeeZAR; }
            set { _CompulsoryFeeZAR = value; }
        }

        /// <summary>
        /// Leaves every field at its default: zero, false, and the default TransactionTypes value.
        /// </summary>
        public TransactionLimitsAndFees()
        {
        }

        public TransactionLimitsAndFees(TransactionTypes transtype)
        {
            // FeesData is read as dynamic, so member names such as item.Fee are resolved at run
            // time rather than checked at compile time.
            dynamic a = Settings.Default.FeesData;

            // These resets mean a setting a matching entry leaves null keeps zero or false. The
            // second withdrawal fee fields and ExchangeRate are not reset here, so they stay 0
            // when nothing matches.
            FeePercent = 0.00;
            MinAmountUSD = 0.00;
            MaxAmountUSD = 0.00;
            MinAmountZAR = 0.00;
            MaxAmountZAR = 0.00;
            LimitOnFeeApplies = false;
            MinFeeUSD = 0.00;
            MaxFeeUSD = 0.00;
            MinFeeZAR = 0.00;
            MaxFeeZAR = 0.00;
            ApplySecondWithdrawalFee = false;
            CompulsoryFeeUSD = 0.00;
            CompulsoryFeeZAR = 0.00;

            // The loop scans every entry without stopping at the first match. When several entries
            // match, later non-null values overwrite earlier ones.
            foreach (var item in a)
            {
                // This is assigned on each pass whether or not the entry matches. With an empty
                // FeesData the type keeps its default value.
                this._transType = transtype;

                // This is an ordinal string comparison with the enum member's name, so the entry's
                // text must match in spelling and case.
                if (item.TransactionType == transtype.ToString())
                {    
                    if (item.Fee != null) FeePercent = (double)item.Fee;
                    if (item.MinimumAmount != null) { MinAmountUSD = (double)item.MinimumAmount;}
                    if (item.MaximumAmount != null) MaxAmountUSD = (double)item.MaximumAmount;
                    // The SAmt and SAfeeAmt settings feed the ZAR properties, while the unprefixed
                    // MinimumAmount, MaximumAmount and fee amounts feed the USD ones.
                    if (item.MinimumSAmt != null) MinAmountZAR = (double)item.MinimumSAmt;
                    if (item.MaximumSAmt != null) MaxAmountZAR = (double)item.MaximumSAmt;
                    if (item.CapFee != null) LimitOnFeeApplies = (bool)item.CapFee;
                    if (item.MinimumFeeAmt != null) MinFeeUSD = (double)item.MinimumFeeAmt;
                    if (item.MaximumFeeAmt != null) MaxFeeUSD = (double)item.MaximumFeeAmt;
                    if (item.MinimumSAfeeAmt != null) MinFeeZAR = (double)item.MinimumSAfeeAmt;
                    if (item.MaximumSAfeeAmt != null) MaxFeeZAR = (double)item.MaximumSAfeeAmt;
                    if (item.ApplyWIthdrawalFee != null) ApplySecondWithdrawalFee = (bool)item.ApplyWIthdrawalFee;
                    // These five values are fixed in code and rewritten on every matching entry,
                    // whatever that entry holds.
                    SecondWithdrawalFeePerc = 0.02;
                    MinSecondWithFeeUSD = 2;
                    MaxSecondFeeUSD = 10;
                    MinSecondWithFeeZAR = 20;
                    MaxSecondWithFeeZAR = 200;
                    // CompulsoryFee fills the USD value and CompulsoryFeeSA the ZAR value.
                    if (item.CompulsoryFee != null) CompulsoryFeeUSD = (double)item.CompulsoryFee;
                    if (item.CompulsoryFeeSA != null) CompulsoryFeeZAR = (double)item.CompulsoryFeeSA;
                }
            }
        }
    }
}
