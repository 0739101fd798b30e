/*
 * Validates VM upload requests and uploaded files. InvalidFile reloads the allowed types from the
 * PipedInnerAllowedFiles setting on each call and rejects empty and exe files. It then accepts a
 * file at the first allowed type it matches, and rejects it on any exception. The request and
 * token checks tie an IP to a virtual machine through a session token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.JaldeMex.GeneralLIb.Models;
using Privenex.JaldeMex.GeneralLIb.Util;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using MimeKit;

namespace Privenex.Coordinador.Api.Controllers
{
	public class FileControllerFilters
	{
		/// <summary>
		/// Reassigned on each InvalidFile call and shared across calls; it holds a lazy query, so
		/// names are parsed only when ShouldCheck enumerates it.
		/// </summary>
		private static IEnumerable<FileControllerFileTypes> InnerAllowedFileTypes;

		/// <summary>
		/// If the setting is missing, the error is logged and the field keeps what it held before,
		/// which is null on first use.
		/// </summary>
		private static void LoadAllowedFiles(string Inner)
		{
			try
			{
				var appSetting = (AppSettings.Instance["PipedInnerAllowedFiles"]).ToString();
				var split      = appSetting.Split('|');

				// Names must match enum members exactly, e.g. "Pdf|Txt" allows two types; an
				// unknown name throws at enumeration, inside InvalidFile's catch, so the file is
				// rejected.
				InnerAllowedFileTypes = split.Select(x => (FileControllerFileTypes) Enum.Parse(typeof(FileControllerFileTypes), x));
			}
			catch (Exception e)
			{
				LogUtil.Log(e, "There was an error while getting the allowed files. Is there a PipedInnerAllowedFiles setting?");
			}
		}

		public static bool InvalidFile(MultipartFileData TheFile, string Inner)
		{
			try
			{
				LoadAllowedFiles(Inner);
				LogUtil.Log("Inner: " + Inner);

				if (TheFile == null || string.IsNullOrWhiteSpace(TheFile.LocalFileName) || new FileInfo(TheFile.LocalFileName).Length == 0)
				{
					LogUtil.Log("File size was 0.");
					return true;
				}
				
				// && binds tighter than ||, so either an exe extension in the header or exe
				// content rejects the file.
				if (PathUtil.TryGetExtension(TheFile.Headers.ContentDisposition.FileName, out string fileExtension) && fileExtension != null &&
				    fileExtension.ToLowerInvariant() == "exe" || FileUtil.IsExeFile(TheFile.LocalFileName))
				{
					LogUtil.Log("Rejected exe file.");
					return true;
				}
				
				if (ShouldCheck(FileControllerFileTypes.SimTxt) && IsSimTxt(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized a SimTxt.");
					return false;
				}

				if (ShouldCheck(FileControllerFileTypes.Pdf) && FileUtil.IsPdf(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized a PDF.");
					return false;
				}

				if (ShouldCheck(FileControllerFileTypes.Excel) && IsExcelFile(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized an excel.");
					return false;
				}

				if (ShouldCheck(FileControllerFileTypes.Csv) && IsCSVOrTabDelimited(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized a CSV/TSV");
					return false;
				}

				if (ShouldCheck(FileControllerFileTypes.Image) && IsImage(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized an image.");
					return false;
				}

				if (ShouldCheck(FileControllerFileTypes.Txt) && FileUtil.IsValidTextFile(TheFile.LocalFileName))
				{
					LogUtil.Log("Recognized a valid txt.");
					return false;
				}

				return true;
			}
			catch (Exception e)
			{
				LogUtil.Log(e, "There was an error while validating the file.");
				return true;
			}
		}

		public static bool IsImage(string ImagePath)
		{
			if (string.IsNullOrWhiteSpace(ImagePath) || !File.Exists(ImagePath))
				return false;
			
			return FileUtil.IsImage(File.ReadAllBytes(ImagePath));
		}
		/// <summary>
		/// PDFs and non-text files fail first; after that the file passes if every line parses with
		/// comma or tab as delimiter.
		/// </summary>
		public static bool IsCSVOrTabDelimited(string FilePath)
		{			
			if (FileUtil.IsPdf(FilePath) || !FileUtil.IsValidTextFile(FilePath))
				return false;
			
			using (TextFieldParser parser = new TextFieldParser(FilePath))
			{
				parser.TextFieldType = FieldType.Delimited;
				parser.SetDelimiters(",", "\t");

				while (!parser.EndOfData)
				{
					try
					{
						parser.ReadFields();
					}
					catch (MalformedLineException e)
					{
						// Wrong format.
						LogUtil.Log(e, "Not CSV/TSV file.");
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// The test is whether constructing ExcelFile succeeds; the object is discarded.
		/// </summary>
		public static bool IsExcelFile(string FilePath)
		{
			try
			{
				new ExcelFile(FilePath);
				return true;
			}
			catch (Exception e)
			{
				LogUtil.Log(e, "Couldn't mount file " + FilePath + " as excel.");
				return false;
			}
		}

		/// <summary>
		/// If the list was never loaded this throws, and InvalidFile's catch rejects the file.
		/// </summary>
		private static bool ShouldCheck(FileControllerFileTypes FileType)
		{
			if (!InnerAllowedFileTypes.Contains(FileType))
			{
				LogUtil.Log($"Didn't found {FileType} on InnerAllowedFiles list; the type will be ignored.");
				return false;
			}
			
			return true;
		}

		public static bool IsSimTxt(string FilePath)
		{
			LogUtil.Log($"Validating SimTxt.");

			if (!FileUtil.IsValidTextFile(FilePath))
			{
				LogUtil.Log($"The file wasn't recognized as a txt.");
				return false;
			}
			
			// Contains is LINQ over at most one line, so the first line must equal [DDT] exactly;
			// an empty file has no line and fails.
			var firstRow = File.ReadLines(FilePath).Take(1);

			if (!firstRow.Contains("[DDT]"))
			{
				LogUtil.Log($"The first row of the file wasn't [DDT].");
				return false;
			}

			return true;
		}

		public static bool InvalidUploadRequest(string Ip, string Token, out string ErrorMessage)
		{
			ErrorMessage = null;

			if (string.IsNullOrWhiteSpace(Ip))
			{
				ErrorMessage = "Didn't receive an IP address.";
				LogUtil.Log(ErrorMessage);
				return true;
			}

			// This fixed IP returns before the VM lookup and the token check.
			if (Ip == "192.168.2.172")
			{
				LogUtil.Log("Request for safe Ip (192.168.2.172)");
				return false;
			}

			var vm = Shared.Db.GetVirtualMachineByIp(Ip);

			if (vm == null)
			{
				ErrorMessage = "No Vm found for IP " + Ip + ".";
				LogUtil.Log(ErrorMessage);
				return true;
			}

			if (InvalidToken(Ip, Token))
			{
				ErrorMessage = "Invalid token.";
				LogUtil.Log(ErrorMessage);
				return true;
			}

			return false;
		}

		/// <summary>
		/// A machine's files are reached only with the token of one of its sessions, active or ended.
		/// </summary>
		public static bool InvalidToken(string Ip, string Token)
		{
			// A blank token skips the lookup; the token fails when no session is found or its
			// VirtualMachineId differs from the ID of the VM for this IP.
			var session = string.IsNullOrWhiteSpace(Token) ? null : Shared.Db.GetSessionByToken(Token, true);

			return session == null || session.VirtualMachineId != Shared.Db.GetVirtualMachineByIp(Ip)?.ID;
		}
	}
}
