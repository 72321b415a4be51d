/*
 * Base class for reports that add entries to a PayloadData handed in at construction. Subclasses
 * implement Generate to fill it. TryAddException collects exception data, and AddException
 * attaches that list to a payload only when at least one exception was recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal abstract class EnvironmentReport : Report
    {
        private PayloadData m_data;
        private readonly List<PayloadData> m_exceptions;

        public EnvironmentReport(PayloadData data)
        {
            m_data = data;
            m_exceptions = new List<PayloadData>();
        }

        public List<PayloadData> Exceptions
        {
            get { return m_exceptions; }
        }

        public PayloadData SourceData
        {
            get { return m_data; }
        }

        public abstract void Generate();

        protected void AddException(PayloadData exceptionData)
        {
            if (Exceptions.Any())
            {
                exceptionData.AddData("Exceptions", Exceptions);
            }
        }

        /// <summary>
        /// Any failure while building the exception data is swallowed, so recording one error
        /// cannot throw out to the caller.
        /// </summary>
        protected void TryAddException(Exception e)
        {
            try
            {
                Exceptions.Add(ReportDataHelper.CreateExceptionData(e, true, false));
            }
            catch (Exception)
            {
            }
        }
    }
}
