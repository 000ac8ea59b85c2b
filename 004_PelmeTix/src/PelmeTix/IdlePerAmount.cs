/*
 * Holds an on/off flag, a whole-number amount and a fractional idle value, built empty, copied
 * from another instance or read from an XML element, with string properties that parse and format
 * both numbers in the invariant culture.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace PelmeTix
{
    public class IdlePerAmount
    {
        protected bool m_Enabled;
        protected int m_Amount;
        protected double m_Idle;

        public IdlePerAmount()
        {
            this.m_Enabled = false;
            this.m_Amount = 0;
            this.m_Idle = 0;
        }

        /// <summary>
        /// Copies the three values field by field; the argument must not be null.
        /// </summary>
        public IdlePerAmount(IdlePerAmount idleperamount)
        {
            this.m_Enabled = idleperamount.Enabled;
            this.m_Amount = idleperamount.Amount;
            this.m_Idle = idleperamount.Idle;
        }

        /// <summary>
        /// Any element passed in turns the setting on, while missing or unparsable Amount and Idle
        /// children leave 0. For example, an element with only an Amount child of "5" gives Enabled
        /// true, Amount 5 and Idle 0.
        /// </summary>
        public IdlePerAmount(XmlNode xmlIdlePerAmount)
        {
            this.m_Enabled = false;
            this.m_Amount = 0;
            this.m_Idle = 0;

            this.m_Enabled = true;

            this.m_Amount = 0;
            XmlNode xmlAmount = xmlIdlePerAmount.SelectSingleNode("Amount");
            if (xmlAmount != null)
            {
                int amount = 0;
                // NumberStyles.Number accepts group separators and a sign, so "1,000" reads as
                // 1000.
                if (int.TryParse(xmlAmount.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    this.m_Amount = amount;
            }

            this.m_Idle = 0.0;
            XmlNode xmlIdle = xmlIdlePerAmount.SelectSingleNode("Idle");
            if (xmlIdle != null)
            {
                double idle = 0.0;
                if (double.TryParse(xmlIdle.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }
        }

        #region Interface

        public bool Enabled
        {
            get
            {
                return this.m_Enabled;
            }
            set
            {
                this.m_Enabled = value;
            }
        }

        public int Amount
        {
            get
            {
                return this.m_Amount;
            }
            set
            {
                this.m_Amount = value;
            }
        }

        public double Idle
        {
            get
            {
                return this.m_Idle;
            }
            set
            {
                this.m_Idle = value;
            }
        }

        public string AmountAsString
        {
            get
            {
                // The "#0" pattern writes no group separators, so 1000 becomes "1000", which the
                // setter can read back.
                return this.m_Amount.ToString("#0", CultureInfo.InvariantCulture);
            }
            set
            {
                int amount = 0;
                // Text that fails to parse leaves the previous amount unchanged.
                if (int.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    this.m_Amount = amount;
            }
        }

        public string IdleAsString
        {
            get
            {
                // Writes three decimals, so 2.5 becomes "2.500".
                return this.m_Idle.ToString("#0.000", CultureInfo.InvariantCulture);
            }
            set
            {
                double idle = 0.0;
                if (double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out idle))
                    this.m_Idle = idle;
            }
        }

        #endregion
    }
}
