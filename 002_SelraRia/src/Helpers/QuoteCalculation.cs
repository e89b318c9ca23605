/*
 * Works out transfer quotes. Given either the amount taken from the sender or the amount the
 * receiver should get, it fills in the other amount and the fee from a percentage fee, a fixed
 * compulsory fee, an exchange rate and per-currency caps. Callers set the transaction type,
 * category and currency codes through the constructor or properties, then read results back from
 * AmountToDeduct, AmountToSendReload and CalculatedFee. ValidateAmount, ValidateAmountN, Calculate
 * and CalculateCard build their limits from TransactionType, while the MoneyTransfer pair takes
 * limits as an argument. All methods write the same private fields, so each call overwrites what
 * an earlier one left there.
 */
namespace SelraRia.Helpers
{
    class QuoteCalculation
    {
        /// <summary>
        /// Private auto-properties backing the public ones below. The methods assign these
        /// directly, so their results appear through the public properties.
        /// </summary>
        private TransactionTypes _transType { get; set; }
        private TransactionCategory _transCategory { get; set; }
        private string _sendingCurCode { get; set; }
        private string _receivingCurCode { get; set; }
        private double _ExchangeRate { get; set; }
        private double _AmountToSendReload { get; set; }
        private double _AmountToDeduct { get; set; }
        /// <summary>
        /// Holds the fee as an amount. _fee below holds the fee as a percentage, because the
        /// Calculate methods copy FeePercent into Fee.
        /// </summary>
        private double _calculatedfee { get; set; }
        private double _fee { get; set; }
        private string _InstructionText { get; set; }
        private string _SendingCurrencyName { get; set; }
        private string _ReceivingCurrencyName { get; set; }

        private bool _ReferenceMandatory { get; set; }
        private string _CurrentStepNumber { get; set; }

        /// <summary>
        /// Starts true. Only the full constructor can clear it, so setting the currency codes
        /// through their properties never updates it.
        /// </summary>
        private bool _isSameCurrency = true;
        public bool isSameCurrency { get { return _isSameCurrency; } set { _isSameCurrency = value; } }
        public TransactionTypes TransactionType { get { return _transType; } set { _transType = value; } }
        public TransactionCategory TransactionCategory { get { return _transCategory; } set { _transCategory = value; } }
        public string SendingCurrencyCode { get { return _sendingCurCode; } set { _sendingCurCode = value; } }
        public string ReceivingCurrencyCode { get { return _receivingCurCode; } set { _receivingCurCode = value; } }
        public double ExchangeRate { get { return _ExchangeRate; } set { _ExchangeRate = value; } }
        public double AmountToSendReload { get { return _AmountToSendReload; } set { _AmountToSendReload = value; } }
        public double AmountToDeduct { get { return _AmountToDeduct; } set { _AmountToDeduct = value; } }
        public double CalculatedFee { get { return _calculatedfee; } set { _calculatedfee = value; } }
        public double Fee { get { return _fee; } set { _fee = value; } }
        public string InstructionText { get { return _InstructionText; } set { _InstructionText = value; } }
        public string SendingCurrencyName { get { return _SendingCurrencyName; } set { _SendingCurrencyName = value; } }
        public string ReceivingCurrencyName { get { return _ReceivingCurrencyName; } set { _ReceivingCurrencyName = value; } }
        public bool ReferenceMandatory { get { return _ReferenceMandatory; } set { _ReferenceMandatory = value; } }
        public string CurrentstepNumber { get { return _CurrentStepNumber; } set { _CurrentStepNumber = value; } }


        /// <summary>
        /// Leaves isSameCurrency true whatever currency codes are set later.
        /// </summary>
        public QuoteCalculation()
        {
        }

        public QuoteCalculation(
            TransactionCategory category,
            TransactionTypes TransactionType,
            double AmountToSendReload,
            double AmountToDeduct,
            double ExchangeRate,
            string SendingCurrencyCode,
            string ReceivingCurrencyCode,
            string SendingCurrencyName,
            string ReceivingCurrencyName,
            string InstructionText,
            string CurrentStepNumber,
            bool ReferenceMandatory
            )
        {
            _transCategory = category;
            _transType = TransactionType;
            _AmountToSendReload = AmountToSendReload;
            _AmountToDeduct = AmountToDeduct;
            _ExchangeRate = ExchangeRate;
            _sendingCurCode = SendingCurrencyCode;
            _receivingCurCode = ReceivingCurrencyCode;
            _SendingCurrencyName = SendingCurrencyName;
            _ReceivingCurrencyName = ReceivingCurrencyName;
            _InstructionText = InstructionText;
            _CurrentStepNumber = CurrentStepNumber;
            _ReferenceMandatory = ReferenceMandatory;

            // String == is an ordinal, case-sensitive comparison, so "zar" and "ZAR" count as
            // different currencies, and two null codes count as the same.
            if (SendingCurrencyCode != ReceivingCurrencyCode)
            {
                _isSameCurrency = false;
            }
        }

        /// <summary>
        /// Clamps the starting amount to the per-currency maximum for TransactionType. It writes
        /// only the field for the chosen direction (_AmountToDeduct or _AmountToSendReload) and
        /// leaves the other unchanged. It does not price anything; a Calculate method must be given
        /// the clamped value as its argument.
        /// </summary>
        public void ValidateAmount(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction)
        {
            var limits = this.GetTransactionLimitsAndFees(TransactionType);

            if (direction == TransactionDirection.AmountDeduct)
            {
                var cur = this.ReceivingCurrencyCode;

                // When the currencies differ, the deduct cap is taken from the other side of the
                // pair. A ZAR receiver uses the USD cap, and a USD receiver uses the ZAR cap. Any
                // other receiving code is kept and lands in the USD branch below.
                if (!this.isSameCurrency)
                {
                    if (this.ReceivingCurrencyCode == "ZAR")
                    {
                        cur = "USD";
                    }
                    else if (this.ReceivingCurrencyCode == "USD")
                    {
                        cur = "ZAR";
                    }
                }

                if (cur == "ZAR")
                {
                    // The cap is grossed up so that the amount left after the percentage fee
                    // equals the maximum. For example, with MaxAmountZAR 5000 and FeePercent 0.02,
                    // the cap is 5000 / 0.98 ≈ 5102.04, and 2% off that leaves 5000.
                    var MaxAmountZAR = limits.MaxAmountZAR / (1 - limits.FeePercent);
                    // Because the test is >=, an amount exactly at the cap is replaced by the same
                    // value. Amounts below the cap, including zero and negative ones, pass through
                    // unchanged.
                    if (AmountToDeduct >= MaxAmountZAR)
                    {
                        _AmountToDeduct = MaxAmountZAR;

                    }
                    else
                    {
                        _AmountToDeduct = AmountToDeduct;
                    }
                }
                else
                {
                    var MaxAmountUSD = limits.MaxAmountUSD / (1 - limits.FeePercent);
                    if (AmountToDeduct >= MaxAmountUSD)
                    {
                        _AmountToDeduct = MaxAmountUSD;
                    }
                    else
                    {
                        _AmountToDeduct = AmountToDeduct;
                    }
                }
            }
            else
            {
                // Every direction other than AmountDeduct ends up here. The receive-side cap is
                // the raw maximum with no fee gross-up. It is chosen by the receiving code alone,
                // so any code other than "ZAR" gets the USD cap.
                if (this.ReceivingCurrencyCode == "ZAR")
                {
                    if (AmountToSendReload >= limits.MaxAmountZAR)
                    {
                        _AmountToSendReload = limits.MaxAmountZAR;

                    }
                    else
                    {
                        _AmountToSendReload = AmountToSendReload;
                    }
                }
                else
                {
                    if (AmountToSendReload >= limits.MaxAmountUSD)
                    {
                        _AmountToSendReload = limits.MaxAmountUSD;
                    }
                    else
                    {
                        _AmountToSendReload = AmountToSendReload;
                    }
                }

            }
        }

        /// <summary>
        /// Runs the same checks as ValidateAmount, with the same caps and the same currency swap,
        /// and writes the same fields.
        /// </summary>
        public void ValidateAmountN(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction)
        {
            var limits = this.GetTransactionLimitsAndFees(TransactionType);

            if (direction == TransactionDirection.AmountDeduct)
            {
                var cur = this.ReceivingCurrencyCode;

                if (!this.isSameCurrency)
                {
                    if (this.ReceivingCurrencyCode == "ZAR")
                    {
                        cur = "USD";
                    }
                    else if (this.ReceivingCurrencyCode == "USD")
                    {
                        cur = "ZAR";
                    }
                }

                if (cur == "ZAR")
                {
                    var MaxAmountZAR = limits.MaxAmountZAR / (1 - limits.FeePercent);
                    if (AmountToDeduct >= MaxAmountZAR)
                    {
                        _AmountToDeduct = MaxAmountZAR;

                    }
                    else
                    {
                        _AmountToDeduct = AmountToDeduct;
                    }
                }
                else
                {
                    var MaxAmountUSD = limits.MaxAmountUSD / (1 - limits.FeePercent);
                    if (AmountToDeduct >= MaxAmountUSD)
                    {
                        _AmountToDeduct = MaxAmountUSD;
                    }
                    else
                    {
                        _AmountToDeduct = AmountToDeduct;
                    }
                }
            }
            else
            {
                if (this.ReceivingCurrencyCode == "ZAR")
                {
                    if (AmountToSendReload >= limits.MaxAmountZAR)
                    {
                        _AmountToSendReload = limits.MaxAmountZAR;

                    }
                    else
                    {
                        _AmountToSendReload = AmountToSendReload;
                    }
                }
                else
                {
                    if (AmountToSendReload >= limits.MaxAmountUSD)
                    {
                        _AmountToSendReload = limits.MaxAmountUSD;
                    }
                    else
                    {
                        _AmountToSendReload = AmountToSendReload;
                    }
                }

            }
        }

        /// <summary>
        /// Fills in the deducted amount, the received amount and the fee for SendMoney, Withdrawal
        /// or Payment; a Reload is priced as a Payment. The direction says which input is the starting amount; the other input is
        /// ignored.
        /// </summary>
        public void Calculate(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction)
        {
            // A new TransactionLimitsAndFees is built on every call, from whatever TransactionType
            // holds at that moment.
            var limits = this.GetTransactionLimitsAndFees(TransactionType);

            // Fee is set before any category check. If the category matches no branch below, this
            // is the only field the method changes.
            this.Fee = limits.FeePercent;

            double FixedFeeZAR = 0.0;

            // The fixed fee is chosen by the sending code only. Despite the variable's name, any
            // sender other than "ZAR" gets CompulsoryFeeUSD.
            if (this.SendingCurrencyCode == "ZAR")
            {
                FixedFeeZAR = limits.CompulsoryFeeZAR;
            }
            else
            {
                FixedFeeZAR = limits.CompulsoryFeeUSD;
            }

            // For SendMoney, the fixed fee is added to the fee and taken off the received amount.
            // The percentage fee is never passed through GetFeeCap, so no minimum or maximum
            // applies.
            if (this.TransactionCategory == TransactionCategory.SendMoney)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    if (!this._isSameCurrency)
                    {
                        if (this.SendingCurrencyCode == "ZAR")
                        {
                            // The deducted amount and fee stay in rand; the received amount is
                            // divided by ExchangeRate after the fees are taken. For example, 1800
                            // at a rate of 18 gives 100 before fees.
                            _AmountToDeduct = AmountToDeduct;
                            _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                            _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;

                            _AmountToSendReload = (_AmountToSendReload - FixedFeeZAR) / this.ExchangeRate;
                        }
                        else
                        {
                            // A non-ZAR sender is converted first by multiplying by ExchangeRate,
                            // so the fee and the fixed fee are in the receiving currency. For
                            // example, 100 at rate 18 with FeePercent 0.02 gives a received amount
                            // of 1764 minus the fixed fee, and a fee of 36 plus the fixed fee.
                            _AmountToDeduct = AmountToDeduct;
                            _AmountToSendReload = AmountToDeduct * this.ExchangeRate * (1 - limits.FeePercent);
                            _calculatedfee = AmountToDeduct * this.ExchangeRate * limits.FeePercent + FixedFeeZAR;

                            _AmountToSendReload = _AmountToSendReload - FixedFeeZAR;
                        }
                    }
                    else
                    {
                        // With matching currencies, 100 at FeePercent 0.02 with a fixed fee of 5
                        // gives a received amount of 93 and a fee of 7.
                        _AmountToDeduct = AmountToDeduct;
                        _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                        _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;

                        _AmountToSendReload = _AmountToSendReload - FixedFeeZAR;
                    }
                }
                else if (direction == TransactionDirection.AmountSendReload)
                {
                    // The target received amount is first turned into the sending currency. A ZAR
                    // receiver divides by ExchangeRate; any other receiver multiplies by it.
                    if (!this._isSameCurrency)
                    {
                        if (this.ReceivingCurrencyCode == "ZAR")
                        {
                            AmountToSendReload = AmountToSendReload / this.ExchangeRate;
                        }
                        else
                        {
                            AmountToSendReload = AmountToSendReload * this.ExchangeRate;
                        }
                    }

                    // Grosses the target up by the percentage, then adds the fixed fee on top, so
                    // the percentage is not charged on the fixed fee. For example, a target of 98
                    // with FeePercent 0.02 and a fixed fee of 5 gives 100, a fee of 7 and a
                    // deducted amount of 105.
                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;
                    _AmountToDeduct = _AmountToDeduct + FixedFeeZAR;
                }
            }
            else if (this.TransactionCategory == TransactionCategory.Withdrawal)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                    _calculatedfee = AmountToDeduct * limits.FeePercent;

                    // The percentage fee is clamped in the sending currency before the fixed fee
                    // is added. For example, a deduction of 1000 at 0.02 gives a fee of 20; with
                    // MinFeeZAR 25 it becomes 25 plus the fixed fee, and the receiver gets 1000
                    // minus that total.
                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToSendReload = (AmountToDeduct) - _calculatedfee;

                    // Conversion happens after all fees are taken, by dividing by ExchangeRate.
                    if (!this._isSameCurrency)
                    {
                        _AmountToSendReload = _AmountToSendReload / this.ExchangeRate;
                    }
                }
                else if (direction == TransactionDirection.AmountSendReload)
                {
                    // In this direction the target is multiplied by ExchangeRate, the opposite of
                    // the division used when starting from the deducted amount.
                    if (!this._isSameCurrency)
                    {
                        AmountToSendReload = AmountToSendReload * this.ExchangeRate;
                    }

                    // The grossed-up figure only sizes the percentage fee. The final deduction is
                    // the target plus the capped fee, so when a cap bites the two differ. For
                    // example, a target of 1000 at 0.02 gives 1020.41 and a fee of 20.41; with
                    // MaxFee 15 the fee becomes 15 plus the fixed fee, and the deduction becomes
                    // 1015 plus the fixed fee.
                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);

                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToDeduct = AmountToSendReload + _calculatedfee;
                }
            }
            else if (this.TransactionCategory == TransactionCategory.Payment || this.TransactionCategory == TransactionCategory.Reload)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    _AmountToDeduct = AmountToDeduct;
                    _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToSendReload = (AmountToDeduct) - _calculatedfee;

                    if (!this._isSameCurrency)
                    {
                        // Payment converts by multiplying after fees, where Withdrawal divides.
                        // The reverse direction below divides the target.
                        _AmountToSendReload = _AmountToSendReload * this.ExchangeRate;
                    }
                }

                // This is a separate if rather than an else-if. Since the direction can match only
                // one value, at most one of the two blocks runs.
                if (direction == TransactionDirection.AmountSendReload)
                {
                    if (!this._isSameCurrency)
                    {
                        AmountToSendReload = AmountToSendReload / this.ExchangeRate;
                    }

                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToDeduct = AmountToSendReload + _calculatedfee;
                }
            }
        }

        /// <summary>
        /// Follows the same layout as Calculate, with these differences. A "maxiRand" receiving
        /// code is handled like a rand sender for the fixed fee and the SendMoney deduct path.
        /// Withdrawal converts in the opposite direction. Payment clamps with GetFeeCapCard and
        /// converts by the receiving code. Reload matches no branch, so only Fee is set.
        /// </summary>
        public void CalculateCard(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction)
        {
            var limits = this.GetTransactionLimitsAndFees(TransactionType);

            this.Fee = limits.FeePercent;

            double FixedFeeZAR = 0.0;

            // The ZAR compulsory fee applies when the sender is ZAR or the receiver is "maxiRand";
            // otherwise the USD one applies.
            if (this.SendingCurrencyCode == "ZAR" || this.ReceivingCurrencyCode == "maxiRand")
            {
                FixedFeeZAR = limits.CompulsoryFeeZAR;
            }
            else
            {
                FixedFeeZAR = limits.CompulsoryFeeUSD;
            }

            if (this.TransactionCategory == TransactionCategory.SendMoney)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    if (!this._isSameCurrency)
                    {
                        if (this.SendingCurrencyCode == "ZAR" || this.ReceivingCurrencyCode == "maxiRand")
                        {
                            _AmountToDeduct = AmountToDeduct;
                            _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                            _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;

                            _AmountToSendReload = (_AmountToSendReload - FixedFeeZAR) / this.ExchangeRate;
                        }
                        else
                        {
                            _AmountToDeduct = AmountToDeduct;
                            _AmountToSendReload = AmountToDeduct * this.ExchangeRate * (1 - limits.FeePercent);
                            _calculatedfee = AmountToDeduct * this.ExchangeRate * limits.FeePercent + FixedFeeZAR;

                            _AmountToSendReload = _AmountToSendReload - FixedFeeZAR;
                        }
                    }
                    else
                    {
                        _AmountToDeduct = AmountToDeduct;
                        _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                        _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;

                        _AmountToSendReload = _AmountToSendReload - FixedFeeZAR;
                    }
                }
                else if (direction == TransactionDirection.AmountSendReload)
                {
                    if (!this._isSameCurrency)
                    {
                        // A "maxiRand" receiver is divided by ExchangeRate like a ZAR one; any
                        // other receiver is multiplied.
                        if (this.ReceivingCurrencyCode == "ZAR" || this.ReceivingCurrencyCode == "maxiRand")
                        {
                            AmountToSendReload = AmountToSendReload / this.ExchangeRate;
                        }
                        else
                        {
                            AmountToSendReload = AmountToSendReload * this.ExchangeRate;
                        }
                    }

                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent + FixedFeeZAR;
                    _AmountToDeduct = _AmountToDeduct + FixedFeeZAR;
                }
            }
            else if (this.TransactionCategory == TransactionCategory.Withdrawal)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                    _calculatedfee = AmountToDeduct * limits.FeePercent;

                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToSendReload = (AmountToDeduct) - _calculatedfee;

                    // Here the amount after fees is multiplied by ExchangeRate, and the reverse
                    // direction divides the target. Calculate does the opposite.
                    if (!this._isSameCurrency)
                    {
                        _AmountToSendReload = _AmountToSendReload * this.ExchangeRate;
                    }
                }
                else if (direction == TransactionDirection.AmountSendReload)
                {
                    if (!this._isSameCurrency)
                    {
                        AmountToSendReload = AmountToSendReload / this.ExchangeRate;
                    }

                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);

                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    _calculatedfee = GetFeeCap(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToDeduct = AmountToSendReload + _calculatedfee;
                }
            }
            else if (this.TransactionCategory == TransactionCategory.Payment)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    _AmountToDeduct = AmountToDeduct;
                    _AmountToSendReload = AmountToDeduct * (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    // GetFeeCapCard clamps to the minimum and maximum fees without checking
                    // LimitOnFeeApplies.
                    _calculatedfee = GetFeeCapCard(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToSendReload = (AmountToDeduct) - _calculatedfee;

                    // Conversion depends on the receiving code, not on isSameCurrency. A ZAR or
                    // "maxiRand" receiver is always multiplied by ExchangeRate, even when both
                    // codes match, and any other receiver is never converted.
                    if (this.ReceivingCurrencyCode == "ZAR" || this.ReceivingCurrencyCode == "maxiRand")
                    {
                        _AmountToSendReload = _AmountToSendReload * this.ExchangeRate;
                    }
                }

                if (direction == TransactionDirection.AmountSendReload)
                {
                    if (this.ReceivingCurrencyCode == "ZAR" || this.ReceivingCurrencyCode == "maxiRand")
                    {
                        AmountToSendReload = AmountToSendReload / this.ExchangeRate;
                    }

                    _AmountToDeduct = AmountToSendReload / (1 - limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * limits.FeePercent;
                    _calculatedfee = GetFeeCapCard(limits, _calculatedfee, SendingCurrencyCode) + FixedFeeZAR;

                    _AmountToDeduct = AmountToSendReload + _calculatedfee;
                }
            }
        }

        /// <summary>
        /// Clamps against limits passed in by the caller and uses only the USD caps, whatever the
        /// currency codes are. It writes only the field for the chosen direction.
        /// </summary>
        public void ValidateAmountMT(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction, TransactionLimitsAndFees Limits)
        {
            if (direction == TransactionDirection.AmountDeduct)
            {
                // Divides the receive-side cap by Limits.ExchangeRate before grossing it up for
                // the fee. For example, a maximum of 1000, a rate of 18 and a fee of 0.02 give
                // 1000 / 18 / 0.98 ≈ 56.69. Priced by CalculateMoneyTransfer, 56.69 × 0.98 × 18 ≈
                // 1000.
                var MaxAmountUSD = Limits.MaxAmountUSD / Limits.ExchangeRate / (1 - Limits.FeePercent);
                if (AmountToDeduct >= MaxAmountUSD)
                {
                    _AmountToDeduct = MaxAmountUSD;
                }
                else
                {
                    _AmountToDeduct = AmountToDeduct;
                }
            }
            else
            {
                // The receive side is capped at the raw maximum, with no rate or fee applied.
                if (AmountToSendReload >= Limits.MaxAmountUSD)
                {
                    _AmountToSendReload = Limits.MaxAmountUSD;
                }
                else
                {
                    _AmountToSendReload = AmountToSendReload;
                }
            }
        }

        /// <summary>
        /// Prices only the Payment category, using the rate and fee from Limits instead of the
        /// ExchangeRate property. No fixed fee and no fee cap apply. For any other category, only
        /// Fee is set.
        /// </summary>
        public void CalculateMoneyTransfer(double AmountToDeduct, double AmountToSendReload, TransactionDirection direction, TransactionLimitsAndFees Limits)
        {
            this.Fee = Limits.FeePercent;

            if (this.TransactionCategory == TransactionCategory.Payment)
            {
                if (direction == TransactionDirection.AmountDeduct)
                {
                    _AmountToDeduct = AmountToDeduct;
                    _AmountToSendReload = AmountToDeduct * (1 - Limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * Limits.FeePercent;

                    // For example, 100 at FeePercent 0.02 and a rate of 18 gives a fee of 2 and a
                    // received amount of 98 × 18 = 1764.
                    _AmountToSendReload = _AmountToSendReload * Limits.ExchangeRate;
                }

                if (direction == TransactionDirection.AmountSendReload)
                {
                    // This exactly reverses the deduct path. For example, 1764 / 18 = 98, and 98 /
                    // 0.98 = 100, with a fee of 2.
                    AmountToSendReload = AmountToSendReload / Limits.ExchangeRate;

                    _AmountToDeduct = AmountToSendReload / (1 - Limits.FeePercent);
                    _calculatedfee = _AmountToDeduct * Limits.FeePercent;
                }
            }
        }


        /// <summary>
        /// Nothing is cached. Each call builds a new limits object from the given type.
        /// </summary>
        private TransactionLimitsAndFees GetTransactionLimitsAndFees(TransactionTypes type)
        {
            return new TransactionLimitsAndFees(type);
        }

        /// <summary>
        /// Clamps a percentage fee into [MinFee, MaxFee] for USD or ZAR, but only when
        /// LimitOnFeeApplies is true. Any other currency, or the flag being off, returns the fee
        /// unchanged. For example, with MinFeeZAR 10 and MaxFeeZAR 50, a fee of 4 becomes 10, 80
        /// becomes 50 and 30 stays 30. The minimum is tested first, so it wins if it exceeds the
        /// maximum.
        /// </summary>
        private double GetFeeCap(TransactionLimitsAndFees limits, double feeAmount, string CurrencyCode)
        {
            if (limits.LimitOnFeeApplies)
            {
                if (CurrencyCode == "USD")
                {
                    if (feeAmount <= limits.MinFeeUSD)
                    {
                        return limits.MinFeeUSD;
                    }
                    else if (feeAmount >= limits.MaxFeeUSD)
                    {
                        return limits.MaxFeeUSD;
                    }
                    else if (feeAmount > limits.MinFeeUSD)
                    {
                        return feeAmount;
                    }
                }
                else if (CurrencyCode == "ZAR")
                {
                    if (feeAmount <= limits.MinFeeZAR)
                    {
                        return limits.MinFeeZAR;
                    }
                    else if (feeAmount >= limits.MaxFeeZAR)
                    {
                        return limits.MaxFeeZAR;
                    }
                    else if (feeAmount > limits.MinFeeZAR)
                    {
                        return feeAmount;
                    }
                }
                else
                {
                    return feeAmount;
                }
            }
            else
            {
                return feeAmount;
            }
            return feeAmount;
        }

        /// <summary>
        /// Applies the same clamp as GetFeeCap but ignores LimitOnFeeApplies, so USD and ZAR fees
        /// are always held within the minimum and maximum. Other currency codes pass through
        /// unchanged.
        /// </summary>
        private double GetFeeCapCard(TransactionLimitsAndFees limits, double feeAmount, string CurrencyCode)
        {

            if (CurrencyCode == "USD")
            {
                if (feeAmount <= limits.MinFeeUSD)
                {
                    return limits.MinFeeUSD;
                }
                else if (feeAmount >= limits.MaxFeeUSD)
                {
                    return limits.MaxFeeUSD;
                }
                else if (feeAmount > limits.MinFeeUSD)
                {
                    return feeAmount;
                }
            }
            else if (CurrencyCode == "ZAR")
            {
                if (feeAmount <= limits.MinFeeZAR)
                {
                    return limits.MinFeeZAR;
                }
                else if (feeAmount >= limits.MaxFeeZAR)
                {
                    return limits.MaxFeeZAR;
                }
                else if (feeAmount > limits.MinFeeZAR)
                {
                    return feeAmount;
                }
            }
            else
            {
                return feeAmount;
            }
            return feeAmount;
        }
    }
}
