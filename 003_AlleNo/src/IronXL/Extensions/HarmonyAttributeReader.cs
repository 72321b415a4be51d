using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronXL.Extensions
{
    /// <summary>
    /// Provides methods for reading and resolving embedded Assertion Attributes.
    /// </summary>
    internal abstract class IAttributeReader
    {
        // Stores the attached Log Service.
        private LogDispatch LogService;

        /// <summary>
        /// Returns the Assertion Attribute that applies to the provided Target.
        /// </summary>
        public abstract IAssertionAttribute GetAssertionAttribute(string AssertionTarget_, AssertionContext Context_, System.Type AssertionType_, object PresetMembers_);

        /// <summary>
        /// Returns the Attribute Reader most appropriate for the provided Target Type.
        /// </summary>
        /// <param name="TargetType_">The Type of the Attributes Target, must not be null.</param>
        public static IAttributeReader GetReader(string TargetType_) {
            // Verify the input value.
            if (TargetType_ == null) throw new ArgumentNullException("Parameter [TargetType_] cannot be null or empty.");

            // Determine what type of attribute is required.
            if (IsXmlTargetType(TargetType_))
            {
                return new XmlAttributeReader();
            }

            return new CSharpAttributeReader();
        }

        // Defines a Property to Get/Set the Log Service.
        public LogDispatch Log
        {
            get
            {
                return LogService;
            }
            set
            {
                LogService = value;
            }
        }

        /// <summary>
        /// Evaluates whether the provided Type String refers to a node within an Xml Node Tree.
        /// </summary>
        /// <param name="TargetType_">The Target Type to evaluate.</param>
        public static bool IsXmlTargetType(string TargetType_)
        {
            // Verify the input value.
            if (string.IsNullOrEmpty(TargetType_)) return false;
            string TargetName;
            TargetName = TargetType_.Trim();
            
            if (TargetName.StartsWith("System.Xml.") && TargetName.EndsWith("Attribute"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves an Assertion Attribute and returns it to the consumer as an Assertion Result.
        /// </summary>
        /// <param name="AssertionAttribute_">The AssertionAttribute containing the Assertion Payload.</param>
        /// <param name="Context_">The Context the Assertion is evaluated in.</param>
        /// <param name="AssertionType_">The Type of the Derived Object to assert against.</param>
        /// <param name="PresetMembers_">If the Derived Object has already been Instantiated (non-null) then supply it here if required.</param>
        public static ResultError ResolveAssertion(IAssertionAttribute AssertionAttribute_, AssertionContext Context_, System.Type AssertionType_, object PresetMembers_)
        {
            ResultError Result = null;

            try
            {
                // Evaluate the Assertion via it's Payload.
                Result = ResolveAssertionImpl(AssertionAttribute_, Context_, AssertionType_, PresetMembers_);
            }
            catch (Exception ex)
            {
                // If anything went wrong then return a Service Exception.
                Result = ResultError.FromException(ex);
            }
            finally
            {
                // Copy the Service Name to the Assertion Result.
                Result.Service = AssertionAttribute_.Service;
            }

            return Result;
        }

        /// <summary>
        /// Resolves an Assertion Attribute and returns it to the consumer as an Assertion Result.
        /// </summary>
        /// <param name="AssertionAttribute_">The AssertionAttribute containing the Assertion Payload.</param>
        /// <param name="Context_">The Context the Assertion is evaluated in.</param>
        /// <param name="AssertionType_">The Type of the Derived Object to assert against.</param>
        /// <param name="PresetMembers_">If the Derived Object has already been Instantiated (non-null) then supply it here if required.</param>
        private static ResultError ResolveAssertionImpl(IAssertionAttribute AssertionAttribute_, AssertionContext Context_, System.Type AssertionType_, object PresetMembers_)
        {
            string ServiceName_ = AssertionAttribute_.Service;
            if (ServiceName_ == null)
            {
                ServiceName_ = string.Empty;
            }

            // Check the Expiry Date against the Service Stamp.
            if (AssertionAttribute_.ExpiryDate.HasValue)
            {
                DateTime Expiry_ = AssertionAttribute_.ExpiryDate.Value;
                ServiceStamp Stamp_ = new ServiceStamp(ServiceName_);

                // A design time override skips the Expiry check.
                if (Context_.Site != null)
                {
                    if (Context_.Site.DesignMode)
                    {
                        AssertionOverride Override_ = (AssertionOverride)Context_.GetService(typeof(AssertionOverride));
                        if (Override_ != null)
                        {
                            if (Override_.Enabled)
                            {
                                return AssertionResults.DesignTime;
                            }
                        }
                    }
                }

                if (Stamp_.ReleaseDate > Expiry_)
                {
                    return AssertionResults.Expired;
                }
            }

            // If a Type has been supplied then make sure it is listed.
            if (AssertionType_ != null && AssertionAttribute_.AllowedTypes != null && AssertionAttribute_.AllowedTypes.Count > 0)
            {
                bool Listed_ = false;
                string ClassName_ = GetClassName(AssertionType_);

                foreach (string TypeName_ in AssertionAttribute_.AllowedTypes)
                {
                    if (TypeName_.Equals("", StringComparison.OrdinalIgnoreCase) || TypeName_.Equals(ClassName_, StringComparison.OrdinalIgnoreCase))
                    {
                        Listed_ = true;
                        break;
                    }
                }

                if (!Listed_)
                {
                    return AssertionResults.TypeNotListed;
                }
            }

            // Locate the Results for Each Model.
            if (AssertionAttribute_.DescriptorModels != null)
            {
                foreach (AssertionModel Model_ in AssertionAttribute_.DescriptorModels)
                {
                    AssertionState State_ = Model_.OnAssertType(Context_, AssertionType_, PresetMembers_);
                    ResultError CurrentResult = ResultError.FromModel(Model_, State_);

                    // See if the Result is Valid.
                    if (!CurrentResult.IsValid())
                    {
                        return CurrentResult;
                    }
                }
            }

            // Default behaviour.
            return AssertionResults.Valid;
        }

        /// <summary>
        /// Returns the Class Name of the provided Type as seen by its Type Descriptor.
        /// </summary>
        /// <param name="AssertionType_">The Type to name.</param>
        public static string GetClassName(System.Type AssertionType_)
        {
            string ClassName_ = null;
            TypeDescriptionProvider Provider_ = TypeDescriptor.GetProvider(AssertionType_);

            if (Provider_ != null)
            {
                ICustomTypeDescriptor Descriptor_ = Provider_.GetTypeDescriptor(AssertionType_);
                if (Descriptor_ != null)
                {
                    ClassName_ = Descriptor_.GetClassName();
                }
            }

            if (string.IsNullOrEmpty(ClassName_))
            {
                ClassName_ = AssertionType_.FullName;
            }

            return ClassName_;
        }

        /// <summary>
        /// Combines the provided Results into a single Exception.
        /// </summary>
        /// <param name="Results_">The Results to combine.</param>
        public static System.Exception CombineErrors(List<ResultError> Results_)
        {
            List<ServiceError> Errors = new List<ServiceError>();

            foreach (ResultError Result_ in Results_)
            {
                Errors.Add(Result_.ToError());
            }

            return new AggregateAssertionException(Errors);
        }

        /// <summary>
        /// Throws if the provided Host has not been deployed.
        /// </summary>
        /// <param name="Host_">The Host to evaluate.</param>
        public static void VerifyDeployment(IAssertionHost Host_)
        {
            AssertionHost DeployedHost_ = Host_ as AssertionHost;

            if (DeployedHost_ != null)
            {
                if (!DeployedHost_.IsDeployed)
                {
                    throw AssertionResults.NotDeployed.ToException(null);
                }
            }
        }

        /// <summary>
        /// Reads the Assertion Payload embedded in the provided Type.
        /// </summary>
        /// <param name="AssertionType_">The Type holding the Payload.</param>
        public static AssertionPayload ReadPayload(System.Type AssertionType_)
        {
            if (AssertionType_ == null) return null;

            byte[] Data_ = PayloadReader.ReadBytes(AssertionType_);
            if (Data_ == null) return null;

            return AssertionPayload.FromBytes(Data_);
        }
    }


    /// <summary>
    /// Describes the Result of an Assertion.
    /// </summary>
    internal sealed class ResultError
    {
        private int _Status;
        private string _Service;
        private string _Target;
        private string _ModelName;
        private System.Exception _Exception;

        public string Service
        {
            get
            {
                return _Service;
            }
            set
            {
                _Service = value;
            }
        }

        public string Target
        {
            set
            {
                _Target = value;
            }
        }

        public string ModelName
        {
            get
            {
                return _ModelName;
            }
            set
            {
                _ModelName = value;
            }
        }

        public System.Exception Exception
        {
            get
            {
                return _Exception;
            }
            set
            {
                _Exception = value;
            }
        }

        /// <summary>
        /// Creates the Result for the State returned by a Model.
        /// </summary>
        public static ResultError FromModel(AssertionModel Model_, AssertionState State_)
        {
            if (State_ == AssertionState.Passed)
            {
                return AssertionResults.Valid;
            }

            ResultError Result;
            switch (State_)
            {
                case AssertionState.Failed:
                    Result = new ResultError(2);
                    break;
                case AssertionState.Missing:
                    Result = new ResultError(28);
                    break;
                case AssertionState.Invalid:
                    Result = new ResultError(22);
                    break;
                default:
                    throw new ArgumentException("Unknown assertion state.");
            }

            Result.Target = Model_.Target;
            Result.ModelName = Model_.Name;
            return Result;
        }

        /// <summary>
        /// Creates a Service Exception Result.
        /// </summary>
        public static ResultError FromException(System.Exception ex)
        {
            return new ResultError(0) { Exception = ex };
        }

        public ResultError(int Status_)
        {
            _Status = Status_;
        }

        /// <summary>
        /// Converts the Result into a Service Error.
        /// </summary>
        public ServiceError ToError()
        {
            string ServiceName_ = Service;
            if (ServiceName_ == null)
            {
                ServiceName_ = string.Empty;
            }

            return new ServiceError(ServiceName_, ToException(null)) { ModelName = ModelName };
        }

        internal bool IsValid()
        {
            return _Status == 1;
        }

        /// <summary>
        /// Converts the Result into an Assertion Exception.
        /// </summary>
        /// <param name="InnerException_">Optional inner Exception, takes precedence over the stored one.</param>
        public System.Exception ToException(System.Exception InnerException_ = null)
        {
            if (InnerException_ != null)
            {
                return new AssertionException(GetFailure(), InnerException_);
            }

            if (Exception != null)
            {
                return new AssertionException(GetFailure(), Exception);
            }

            return new AssertionException(GetFailure(), InnerException_);
        }

        private AssertionFailure GetFailure()
        {
            switch (_Status)
            {
                case 3:
                    return AssertionFailure.Missing;
                case 4:
                    return AssertionFailure.Revoked;
                case 5:
                    return AssertionFailure.Mismatch;
                case 6:
                    return AssertionFailure.Tampered;
                case 7:
                    return AssertionFailure.Unsigned;
                case 8:
                    return AssertionFailure.TypeNotListed;
                case 9:
                    return AssertionFailure.Expired;
                case 10:
                    return AssertionFailure.Invalid;
                case 11:
                    return AssertionFailure.Unsupported;
                case 12:
                    return AssertionFailure.Restricted;
                case 13:
                    return AssertionFailure.ModelFailed;
                case 14:
                    return AssertionFailure.General;
                default:
                    return AssertionFailure.Unknown;
            }
        }
    }


    /// <summary>
    /// Holds the shared Assertion Results.
    /// </summary>
    internal sealed class AssertionResults
    {
        public static ResultError Valid;
        public static ResultError Missing;
        public static ResultError Revoked;
        public static ResultError Mismatch;
        public static ResultError TypeNotListed;
        public static ResultError Unsupported;
        public static ResultError Expired;
        public static ResultError NotDeployed;
        public static ResultError Restricted;
        public static ResultError DesignTime;

        /// <summary>
        /// Throws if the provided Result is not Valid.
        /// </summary>
        public static void ThrowIfInvalid(ResultError Result_)
        {
            if (!Result_.IsValid())
            {
                throw Result_.ToException(null);
            }
        }

        static AssertionResults()
        {
            Valid = new ResultError(1);
            Mismatch = new ResultError(5);
            NotDeployed = new ResultError(26);
            Missing = new ResultError(3);
            DesignTime = new ResultError(25);
            Revoked = new ResultError(4);
            Restricted = new ResultError(12);
            TypeNotListed = new ResultError(8);
            Unsupported = new ResultError(11);
            Expired = new ResultError(29);
        }
    }
}
