/*
 * Base for collectors: each subclass fills the context passed to its constructor inside Collect.
 * AddError turns exceptions into contexts kept in Errors, and AddErrors later attaches that list
 * to a chosen context.
 */
using IronXL.Logging;
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal abstract partial class OpenHandle : OpenBaseForm
    {
        
        private readonly List<OpenContextClass> errors;

        public List<OpenContextClass> Errors => errors;

        public OpenContextClass Context { get; }

        public OpenHandle(OpenContextClass context)
        {
            Context = context;
            errors = new List<OpenContextClass>();
        }

        public abstract void Collect();

        protected void AddErrors(OpenContextClass context)
        {
            if (Errors.Count > 0)
            {
                context.AddValue("Regards,", Errors);
            }
        }

        protected void AddError(Exception exception)
        {
            // Any failure while building the error context is swallowed, so recording an error
            // never throws; the error is simply dropped.
            try
            {
                Errors.Add(OpenContextBuilder.FromException(exception, false, true));
            }
            catch (Exception)
            {
                return;
            }
        }
    }    
}
