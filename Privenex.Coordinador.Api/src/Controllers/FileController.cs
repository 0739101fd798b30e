/*
 * Keeps a per-IP file store for virtual machines. Uploads arrive as multipart form data and are
 * checked by FileControllerFilters, then moved into a folder named from the IP, hashed and
 * recorded through Shared.Db. The list, download, confirm and delete actions find records by IP
 * and file name. Each of those four checks the query token against the IP first, while upload
 * checks IP and token through InvalidUploadRequest. Lookups only see records whose file still
 * exists on disk.
 */
using Privenex.Coordinador.Interfaces.Models;
using Privenex.JaldeMex.GeneralLIb.Models;
using Privenex.JaldeMex.GeneralLIb.Util;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace Privenex.Coordinador.Api.Controllers
{
	[AllowAnonymous]
	[CoordinadorActionFilter]
	public class FileController : CoordinadorApiBaseController
	{
		[HttpGet]
		[ActionName("VmListFiles")]
		public HttpResponseMessage GetFilesByIp(string Ip, string Token = null)
		{
			if (FileControllerFilters.InvalidToken(Ip, Token))
				return BadRequestResponse("Invalid token.");

			var ipFiles = GetIpFiles(Ip);

			if (ipFiles.None())
				return BadRequestResponse("Empty");

			// Each entry is name|hash joined by commas, e.g. two files give
			// "a.pdf|hashA,b.txt|hashB".
			return Ok(string.Join(",", ipFiles.Select(x => Path.GetFileName(x.FileName) + "|" + x.Hash)));
		}

		[HttpPost]
		[ActionName("VmUpload")]
		public async Task<HttpResponseMessage> UploadFiles()
		{
			if (!Request.Content.IsMimeMultipartContent("form-data"))
			{
				LogUtil.Log("Received a non-form-data request");
				return BadRequestResponse("The request has to be form-data");
			}

			string root  = HttpContext.Current.Server.MapPath("~/App_Data");
			var    provider = new MultipartFormDataStreamProvider(root);
			// Every part is first written to a temporary file under App_Data; a part rejected in
			// the loop below has its temporary file deleted, and a saved one is moved out.
			var    result   = await Request.Content.ReadAsMultipartAsync(provider);
			var ip    = provider.FormData["Ip"];
			var inner = provider.FormData["Inner"];

			if (FileControllerFilters.InvalidUploadRequest(ip, provider.FormData["Token"], out var errorMessage))
				return BadRequestResponse(errorMessage);
			
			var ipDir  = GetIpDir(ip);
            
			LogUtil.Log($"Received {provider.FileData.Count} files for Ip: {ip}");
            
			// Either lookup may return null, and the record then keeps a null SessionId or VmId.
			var ipSession = Shared.Db.GetSessionByIpAddress(ip);
			var ipVm      = Shared.Db.GetVirtualMachineByIp(ip);
			int saved     = 0;

			foreach (var file in provider.FileData)
			{
				if (FileControllerFilters.InvalidFile(file, inner))
				{
					LogUtil.Log("Invalid file.");
					File.Delete(file.LocalFileName);
					continue;
				}

				var nameInfo = GetFileNameInfo(file, ipDir);

				if (nameInfo == null)
				{
					LogUtil.Log("No se pudo obtener el nombre del archivo. Se saltea.");
					File.Delete(file.LocalFileName);
					continue;
				}

				// The target name comes from the client's header, so a second upload with the same
				// name replaces the earlier file on disk.
				FileUtil.MoveOrReplace(file.LocalFileName, nameInfo.Value.FileName);
				var fileHash = CryptoUtil.CalculateMD5(nameInfo.Value.FileName);

				Shared.Db.UpsertVmFile(new VmFile
				{
					FileName  = nameInfo.Value.FilteredName,
					FilePath  = nameInfo.Value.FileName,
					SessionId = ipSession?.Id,
					VmId      = ipVm?.ID,
					Hash      = fileHash
				});

				saved++;

				LogUtil.Log($"Saved {nameInfo.Value.FilteredName}");
			}

			// None saved gives 400, some gives 202 with the count as body (2 of 3 saved returns
			// "2"), and all gives 200.
			if (saved == 0)
				return BadRequestResponse("Couldn't save any file.");

			if (saved < provider.FileData.Count)
				return Accepted($"{saved}");

			return Ok();
		}

		/// <summary>
		/// Returns the target path and bare name, or null when the part has no file name. Quotes
		/// are stripped only when both ends are quoted, and a directory part is dropped, e.g.
		/// "C:\tmp\a.pdf" in quotes becomes a.pdf inside FileDir.
		/// </summary>
		private (string FileName, string FilteredName)? GetFileNameInfo(MultipartFileData file, string FileDir)
		{
			if (string.IsNullOrEmpty(file.Headers.ContentDisposition.FileName))
				return null;

			var fixedFileName = file.Headers.ContentDisposition.FileName;

			if (fixedFileName.StartsWith("\"") && fixedFileName.EndsWith("\""))
				fixedFileName = fixedFileName.Trim('"');

			if (fixedFileName.Contains(@"/") || fixedFileName.Contains(@"\"))
				fixedFileName = Path.GetFileName(fixedFileName);

			var fullPath = Path.Combine(FileDir, fixedFileName);

			return (fullPath, fixedFileName);
		}

		private string GetIpDir(string Ip)
		{
			// Folder of the uploaded files: the appSetting RutaCarpetaArchivos, else the site's folder of old.
			var filesDir      = AppSettings.Instance["RutaCarpetaArchivos"] ?? @"C:\SitiosWeb\Coordinador\Api\Files\";
			// Dots are removed from the IP to name the folder; CreateDirectory makes it or returns
			// the existing one.
			var directoryInfo = Directory.CreateDirectory(Path.Combine(filesDir, Ip.Replace(".", "")));

			return directoryInfo.FullName;
		}

		private IEnumerable<VmFile> GetIpFiles(string Ip)
		{
			var vmFiles = Shared.Db.GetIpFiles(Ip);

			return vmFiles.Where(x => File.Exists(x.FilePath));
		}

		[HttpGet]
		[ActionName("VmDownload")]
		public HttpResponseMessage DownloadFile(string Ip, string FileName, string Token = null)
		{
			if (FileControllerFilters.InvalidToken(Ip, Token))
				return BadRequestResponse("Invalid token.");

			// The match is exact and case-sensitive on the stored bare name; with duplicates the
			// first record wins.
			var file = GetIpFiles(Ip).FirstOrDefault(x => x.FileName == FileName);

			if (file == null)
				return new HttpResponseMessage() {StatusCode = HttpStatusCode.BadRequest, Content = new StringContent("Not found.")};

			FileStream            fs       = new FileStream(file.FilePath, FileMode.Open, FileAccess.Read);
			StreamContent content  = new StreamContent(fs);

			// The file is sent as a form-data part named files with the requested name quoted;
			// MimeKit picks the type from the stored path's extension.
			content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data");
			content.Headers.ContentDisposition.Name     = "\"files\"";
			content.Headers.ContentDisposition.FileName = "\"" + FileName + "\"";
			content.Headers.ContentType                 = new MediaTypeHeaderValue(MimeTypes.GetMimeType(file.FilePath));

			return Ok(content);
		}

		[HttpGet]
		[ActionName("VmConfirm")]
		public HttpResponseMessage ConfirmFileDownload(string Ip, string FileName, string Token = null)
		{
			if (FileControllerFilters.InvalidToken(Ip, Token))
				return BadRequestResponse("Invalid token.");

			var file = GetIpFiles(Ip).FirstOrDefault(x => x.FileName == FileName);

			if (file == null)
				return new HttpResponseMessage() {StatusCode = HttpStatusCode.BadRequest, Content = new StringContent("Not found.")};

			// Confirm sets both flags and removes the file before saving the record, whereas
			// DeleteFile sets only Deleted and saves before removing.
			file.Downloaded = true;
			file.Deleted    = true;
			File.Delete(file.FilePath);
			Shared.Db.UpdateVmFile(file);

			return Ok("Deleted " + FileName);
		}

		[HttpGet]
		[ActionName("VmDelete")]
		public HttpResponseMessage DeleteFile(string Ip, string FileName, string Token = null)
		{
			if (FileControllerFilters.InvalidToken(Ip, Token))
				return BadRequestResponse("Invalid token.");

			var file = GetIpFiles(Ip).FirstOrDefault(x => x.FileName == FileName);

			if (file == null)
				return new HttpResponseMessage() {StatusCode = HttpStatusCode.BadRequest, Content = new StringContent("Not found.")};

			file.Deleted = true;
			Shared.Db.UpdateVmFile(file);

			File.Delete(file.FilePath);

			return Ok("Deleted " + FileName);
		}
	}
}
