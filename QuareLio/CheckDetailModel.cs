/*
 * Holds one check record as a plain set of get/set properties. Most properties are backed by
 * private fields that store whatever is assigned, and the Guid and numeric members stay Guid.Empty
 * or zero until set. Two properties build text instead of returning what was stored:
 * CheckStatusName2 turns the CheckStatus code into a label, and PardakhtTypeName turns
 * PardakhtTypeCode into a label. No member validates or converts input, so dates stay as raw
 * strings and nothing keeps the currency fields or the Par_ account fields consistent with each
 * other.
 */
using System;

namespace QuareLio
{
    public class CheckDetailModel
    {
        private Guid _GSerialId;

        public Guid GSerialId
        {
            get { return _GSerialId; }
            set { _GSerialId = value; }
        }

        private int _SerialId;

        public int SerialId
        {
            get { return _SerialId; }
            set { _SerialId = value; }
        }

        private Guid _GCheckId;

        public Guid GCheckId
        {
            get { return _GCheckId; }
            set { _GCheckId = value; }
        }

        private int _CheckSerial;

        public int CheckSerial
        {
            get { return _CheckSerial; }
            set { _CheckSerial = value; }
        }

        private Guid _GAccountId;

        public Guid GAccountId
        {
            get { return _GAccountId; }
            set { _GAccountId = value; }
        }

        /// <summary>
        /// The date is kept as text exactly as assigned and is never parsed here; StringDate is a
        /// separate string with no link to this one.
        /// </summary>
        private string _CheckDate;

        public string CheckDate
        {
            get { return _CheckDate; }
            set { _CheckDate = value; }
        }

        /// <summary>
        /// The check amount is a double while CurrencyPrice and CurrencyRate are decimals; nothing
        /// here converts or derives one from the others.
        /// </summary>
        private double _CheckPrice;

        public double CheckPrice
        {
            get { return _CheckPrice; }
            set { _CheckPrice = value; }
        }

        private string _CheckFor;

        public string CheckFor
        {
            get { return _CheckFor; }
            set { _CheckFor = value; }
        }

        private string _CheckSubject;

        public string CheckSubject
        {
            get { return _CheckSubject; }
            set { _CheckSubject = value; }
        }

        private string _CheckStatus;

        public string CheckStatus
        {
            get { return _CheckStatus; }
            set { _CheckStatus = value; }
        }

        private Guid _GSanadradID;

        public Guid GSanadradID
        {
            get { return _GSanadradID; }
            set { _GSanadradID = value; }
        }

        private Guid _GOperID;

        public Guid GOperID
        {
            get { return _GOperID; }
            set { _GOperID = value; }
        }

        /// <summary>
        /// A single byte code stored as given, with no range check.
        /// </summary>
        private Byte _OperKind;

        public Byte OperKind
        {
            get { return _OperKind; }
            set { _OperKind = value; }
        }

        private Guid _GPassID;

        public Guid GPassID
        {
            get { return _GPassID; }
            set { _GPassID = value; }
        }

        private Guid _GEbtalID;

        public Guid GEbtalID
        {
            get { return _GEbtalID; }
            set { _GEbtalID = value; }
        }


        private string _StringDate;

        public string StringDate
        {
            get { return _StringDate; }
            set { _StringDate = value; }
        }

        private Guid _GCurrencyTypeID;

        public Guid GCurrencyTypeID
        {
            get { return _GCurrencyTypeID; }
            set { _GCurrencyTypeID = value; }
        }

        private int _CurrencyTypeID;

        public int CurrencyTypeID
        {
            get { return _CurrencyTypeID; }
            set { _CurrencyTypeID = value; }
        }

        private decimal _CurrencyPrice;

        public decimal CurrencyPrice
        {
            get { return _CurrencyPrice; }
            set { _CurrencyPrice = value; }
        }

        private decimal _CurrencyRate;

        public decimal CurrencyRate
        {
            get { return _CurrencyRate; }
            set { _CurrencyRate = value; }
        }

        private string _CurrencyTypeName;

        public string CurrencyTypeName
        {
            get { return _CurrencyTypeName; }
            set { _CurrencyTypeName = value; }
        }

        private Guid _GAccID;

        public Guid GAccID
        {
            get { return _GAccID; }
            set { _GAccID = value; }
        }

        private Guid _GBankID;

        public Guid GBankID
        {
            get { return _GBankID; }
            set { _GBankID = value; }
        }

        private string _CheckStatusName;

        public string CheckStatusName
        {
            get { return _CheckStatusName; }
            set { _CheckStatusName = value; }
        }
        /// <summary>
        /// Every read of CheckStatusName2 with a non-null CheckStatus overwrites this field, and a
        /// null CheckStatus returns empty text instead, so a value written through the setter is
        /// never returned by the getter.
        /// </summary>
        private string _CheckStatusName2;

        public string CheckStatusName2
        {
            get
            {
                // A null status gives an empty string and leaves the backing field untouched.
                if (this._CheckStatus == null)
                    return "";
                else
                {
                    // The code is trimmed before matching, so " 3 " selects the same label as "3";
                    // matching is on exact text, so "03" does not match "3" and falls to the
                    // default.
                    switch (this._CheckStatus.Trim())
                    {
                        case "0":
                            _CheckStatusName2 = "آماده ثبت";
                            break;
                        case "1":
                            _CheckStatusName2 = "ثبت شده";
                            break;
                        case "2":
                            _CheckStatusName2 = "وصول شده";
                            break;
                        case "3":
                            _CheckStatusName2 = "ابطال شده";
                            break;
                        case "4":
                            _CheckStatusName2 = "ابطال";
                            break;
                        case "5":
                            _CheckStatusName2 = "چاپ باطل شده";
                            break;
                        case "6":
                            _CheckStatusName2 = "وصولی روز";
                            break;
                        case "7":
                            _CheckStatusName2 = "وصولی قبلی";
                            break;
                        case "9":
                            _CheckStatusName2 = "موقت ثبت شده";
                            break;
                        case "10":
                            _CheckStatusName2 = "چک تضمینی";
                            break;
                        // Any code not listed above, including text that is empty after trimming,
                        // yields an empty label.
                        default:
                            _CheckStatusName2 = "";
                            break;
                    }

                    // Returns the label just computed, so each read reflects the current
                    // CheckStatus rather than an earlier one.
                    return _CheckStatusName2;
                }
            }
            set { _CheckStatusName2 = value; }
        }

        private string _AccountName;

        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }

        private Byte _PardakhtTypeCode;

        public Byte PardakhtTypeCode
        {
            get { return _PardakhtTypeCode; }
            // The setter only stores the byte; PardakhtTypeName reads it again on every get, so
            // its label always follows the latest code.
            set
            {
                _PardakhtTypeCode = value;

            }
        }
        /// <summary>
        /// This public field is written only by the PardakhtTypeName setter, and the getter never
        /// reads it.
        /// </summary>
        public string _PardakhtTypeName;
        public string PardakhtTypeName
        {
            get
            {
                // The label is derived fresh from PardakhtTypeCode on each read, for example code
                // 2 selects the second case and returns its text.
                string result = "";

                switch (PardakhtTypeCode)
                {
                    case 1:
                        result = "اسناد پرداختنی";
                        break;
                    case 2:
                        result = "نقدی";
                        break;
                    case 3:
                        result = "اسناد تضمینی";
                        break;
                    // The default repeats the label of code 1, so an unset code (0, the byte
                    // default) or an unknown one such as 7 reads the same as code 1.
                    default:
                        result = "اسناد پرداختنی";
                        break;
                }
                return result;
            }
            set { _PardakhtTypeName = value; }
        }

        /// <summary>
        /// The Par_ members carry an account and a sub-detail as separate id, code and name values,
        /// each set independently with no cross-check.
        /// </summary>
        private Guid _Par_GAccID;

        public Guid Par_GAccID
        {
            get { return _Par_GAccID; }
            set { _Par_GAccID = value; }
        }

        private string _Par_AccCode;

        public string Par_AccCode
        {
            get { return _Par_AccCode; }
            set { _Par_AccCode = value; }
        }

        private string _Par_AccName;

        public string Par_AccName
        {
            get { return _Par_AccName; }
            set { _Par_AccName = value; }
        }
        private Guid _Par_GSubDetailID;

        public Guid Par_GSubDetailID
        {
            get { return _Par_GSubDetailID; }
            set { _Par_GSubDetailID = value; }
        }

        private string _Par_SubDetailCode;

        public string Par_SubDetailCode
        {
            get { return _Par_SubDetailCode; }
            set { _Par_SubDetailCode = value; }
        }

        private string _Par_SubDetailName;

        public string Par_SubDetailName
        {
            get { return _Par_SubDetailName; }
            set { _Par_SubDetailName = value; }
        }


    }
}
