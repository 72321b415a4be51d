using System;

namespace Babel.Licensing
{
	/// <summary>
	/// Restrictions for usage definitions
	/// </summary>
	internal class UsageRestriction : Restriction
	{
		private string _usage;
		private string _processList;
		/// <summary>
		/// Null means the virtual machine check is skipped; only an explicit false forbids a
		/// virtual environment.
		/// </summary>
		private bool? _canRunInVirtualEnvironment;

		/// <summary>
		/// Name of the restriction
		/// </summary>
		public override string Name
		{
			get
			{
				return "Usage";
			}
		}

		/// <summary>
		/// String representation of the usage to restrict against.
		/// </summary>
		public string Usage
		{
			get
			{
				// Each property read raises Notify with the restriction and property names;
				// Validate reads the fields directly, so it raises none.
				Notify(new object[] { Name, "Usage" });
				return _usage;
			}

			set
			{
				_usage = value;
			}
		}

		/// <summary>
		/// List of processes to restrict against
		/// </summary>
		public string ProcessList
		{
			get
			{
				Notify(new object[] { Name, "ProcessList" });
				return _processList;
			}

			set
			{
				_processList = value;
			}
		}

		/// <summary>
		/// Is this license allowed to run in a virtual environment.
		/// </summary>
		public bool? CanRunInVirtualEnvironment
		{
			get
			{
				Notify(new object[] { Name, "CanRunInVirtualEnvironment" });
				return _canRunInVirtualEnvironment;
			}

			set
			{
				_canRunInVirtualEnvironment = value;
			}
		}

		public UsageRestriction()
		{
		}

		/// <summary>
		/// Validate the restriction
		/// </summary>
		/// <param name="context">License context.</param>
		/// <param name="type">Type Requesting a license (optional)</param>
		/// <param name="instance">Component or object requesting a license</param>
		/// <returns>Validity of the restriction</returns>
		public override ValidationResult Validate(ILicenseContext context, Type type, object instance)
		{

			if (context == null)
			{
				throw new ArgumentNullException(Locale.GDnOW3zPuNkFI4bWW2Y0CbPPd("84", 255));
			}

			IEnvironmentInformation environmentInformation = (IEnvironmentInformation)context.GetService(typeof(IEnvironmentInformation));

			if (environmentInformation == null)
			{
				throw new InvalidOperationException(Locale.GDnOW3zPuNkFI4bWW2Y0CbPPd("80", 255));
			}


			// Check the usage mode
			string usageMode = _usage;

			// A null or empty list puts no limit on usage mode. Entries are split on comma or
			// semicolon and trimmed, so "Developer; Runtime" accepts a mode of "runtime" at index
			// 1.
			if (!string.IsNullOrEmpty(usageMode))
			{
				string usageMode2 = environmentInformation.GetLicenseUsageMode(context);

				string[] possibleModes = usageMode.Split(new char[]
				{',', ';'});


				// Determine if usage mode matches any of the possible ones
				int modeNumber = 0;
				while (modeNumber < possibleModes.Length)
				{
					// usage is case insensitive
					if (string.Equals(possibleModes[modeNumber].Trim(), usageMode2, StringComparison.InvariantCultureIgnoreCase))
					{
						break;
					}
					modeNumber++;
				}

				// Failed
				if (modeNumber == possibleModes.Length)
				{
					// The loop ran past the last entry without a match.
					return ValidationResult.Fail;
				}
			}


			// Check the process list
			string processList = _processList;

			// The same rules as the usage list apply here to the application name.
			if (!string.IsNullOrEmpty(processList))
			{
				string applicationName = environmentInformation.ApplicationName;

				string[] possibleProcessNames = processList.Split(new char[]
				{',', ';'});



				// Determine if the application name matches any of the possible ones
				int processNumber = 0;
				while (processNumber < possibleProcessNames.Length)
				{
					// process name is case insensitive
					if (string.Equals(possibleProcessNames[processNumber].Trim(), applicationName, StringComparison.InvariantCultureIgnoreCase))
					{
						break;
					}
					processNumber++;
				}

				// Failed
				if (processNumber == possibleProcessNames.Length)
				{
					return ValidationResult.Fail;
				}
			}


			// Check the virtual usage restriction
			if (_canRunInVirtualEnvironment.HasValue)
			{
				// True or null lets this check pass on any machine.
				if (!_canRunInVirtualEnvironment.Value && environmentInformation.IsVirtualEnvironment)
				{
					return ValidationResult.Fail;
				}
			}


			// Was not failed by any checks so far. Ask parent
			return base.Validate(context, type, instance);
		}
	}
}
