using System;
using System.IO;
using System.Xml.Serialization;

namespace UnifiedTools
{
	/// <summary>
	/// The constructor always ends with Installed false, and _tool is never assigned, so the
	/// tool-based paths below see a null tool.
	/// </summary>
	public class SonoSimInstallationProductInfo : InstallationProductInfo
	{
        #region variables
		private const string _toolRegistry = @"HKEY_CURRENT_USER\Software\SonoSim\SonoSimController";
		private const string _productName = "SonoSim";

		private string _tool;

        private string info;
		#endregion

		#region constructors
				/// <summary>
				/// Initializes a new instance of the <see cref="InstallationProductInfo"/> class.
				/// </summary>
				public SonoSimInstallationProductInfo()
				{
					// The throw is caught below, so construction always succeeds with Installed
					// set to false.
					try
					{
						ProductName = _productName;
		                Icon = null;
                        MainRegistryPath = _toolRegistry;

                        //not supported currently
                        throw new Exception("RemoveProductRegistryKey: Not implementation made for Silverlight currently");
						
					}
					catch
					{
							Installed = false;
					}
				}
		#endregion

		#region method
		/// <summary>
		/// Gets the path to the update tool.
		/// </summary>
		/// <param name="arguments">
		/// The arguments to report; if <c>null</c> the path to the tool is being returned.
		/// </param>
		/// <returns>A <c>string</c>.</returns>
		public string GetToolString(string arguments = null)
		{
			// With no arguments the bare tool path is returned unquoted; otherwise the path is
			// quoted and the arguments follow a space.
			if (arguments == null)
			{
				return _tool;
			}
			if (_tool != null)
			{
				lock (_tool)
				{
					return @"""" + _tool + @""" " + arguments;
				}
			}
			else
			{
				return _tool;
			}
		}

		/// <summary>
		/// Always returns null, so every caller takes its null or fallback branch.
		/// </summary>
		protected string ExecuteTool(string arguments, bool elevate = false)
		{
			return null;
		}

		#region "Auto update"

		/// <summary>
		/// Method must be overriden to describe if the AutoUpdate
		/// feature is enabled in this <see cref="InstallationProductInfo"/>; THe method will be
		/// called on each <see cref="InstallationMode"/> change.
		/// </summary>
		/// <returns>If <c>false</c> no auto updates are searched for.</returns>
		/// <remarks>The default implementation return <c>false</c> only.</remarks>
		public override bool InitializeAutoUpdate()
		{
			// File.Exists returns false for a null path, so this returns false while _tool is
			// unset.
			if (File.Exists(_tool))
			{
				info = ExecuteTool(@"--release-notes-url");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Must return the URL to the update file for the desired parameter.
		/// </summary>
		/// <param name="fullUpdate">
		/// <c>true</c> if the update is a full update, <c>false</c> otherwise.
		/// </param>
		/// <returns>The URL as a string.</returns>
		public override string GetUpdateDownloadURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null)
		{
			// Full updates are not offered for this product.
			if (fullUpdate)
			{
				return null;
			}
			try
			{
				var data = ExecuteTool("--download-url");
				if ((data != null) && data.StartsWith("http"))
				{
					return @"cmd://""" + _tool + @""" --download-url";
				}
			}
			catch
			{
			}
			// Fallback base address used when the tool gives no http URL.
			return "http://upgrade.sonosim.com/Software/";
		}

		/// <summary>
		/// Gets the URL of the version file associated to the installation of this product
		/// for the specified <paramref name="location"/>.
		/// </summary>
		/// <param name="fullUpdate">
		/// When <c>true</c> the version URL for full upgrades is being returned.
		/// </param>
		/// <param name="location">The location of the installation.</param>
		/// <returns>A <c>string</c> or <c>null</c>.</returns>
		public override string GetUpdateVersionURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null)
		{
			if (fullUpdate)
			{
				return null;
			}
			// Returns an empty string, not null, when no tool is known.
			if (_tool == null)
			{
				return "";
			}
			lock (_tool)
			{
				return @"cmd://""" + _tool + @""" --latest-version";
			}
		}

		/// <summary>
		/// Gets the URL associated to the file containing the information for the 
		/// release not(es) for the specified location.
		/// </summary>
		/// <param name="location">The <see cref="AutoUpdateLocationEnum"/>.</param>
		/// <returns>The URL of the information file.</returns>
		public override string GetUpdateInformationURL(AutoUpdateLocationEnum location, string customBetaLocation = null)
		{
			// Null unless InitializeAutoUpdate has run with an existing tool.
			return info;
		}

		/// <summary>
		/// Overrides the default behavior for installing a newly downloaded file.
		/// </summary>
		/// <param name="targetFile">The file to run.</param>
		/// <param name="success">
		/// Must return <c>false</c> if the file did not execute successfully.
		/// </param>
		/// <param name="error">
		/// Must return the error message if <paramref name="success"/> returns <c>false</c>.
		/// </param>
		/// <returns>Must return <c>true</c> if the default installation behvaiour must be overriden.</returns>
		public override bool InstallDownloadedFile(string targetFile, out bool success, out string error)
		{
			// call the tool to install the file
			var result = ExecuteTool("--upgrade \"--upgrade-path=" + targetFile + "\"", true);
			// Success only reflects whether the tool produced output; the default install is
			// always overridden.
			success = (result != null);
			error = null;
			return true;
		}

		public override bool IsDownloadSeparate()
		{
			try
			{
				var data = ExecuteTool("--download-url");
				if ((data != null) && data.StartsWith("http"))
				{
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		public long GetUpdateSize()
		{
			try
			{
				// A missing or unparsable size reads as 0.
				return int.Parse(ExecuteTool("--upgrade-download-size"));
			}
			catch
			{
				return 0;
			}
		}

		public string GetCaseLegendsURL()
		{
			try
			{
				return ExecuteTool("--case-legend-url");
			}
			catch
			{
				return "";
			}
		}
		#endregion

		#endregion
		}
}
