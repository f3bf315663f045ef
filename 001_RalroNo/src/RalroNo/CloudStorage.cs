/*
 * Lazily connects to an Azure blob container and caches a non-recursive listing of one directory
 * in static fields. Every public static property first calls InitInstance, so the first access
 * runs the constructor. The constructor picks the connection string, resolves the container and
 * the directory named by Config.CloudFolder, lists the blobs and sets connected. Any exception
 * there leaves connected false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace RalroNo
{
	public sealed class CloudStorage
	{
		/// <summary>
		/// Fallback used only when Config.CloudStorageConnection is null or empty.
		/// </summary>
		private const string CLOUD_CONNECTION = "DefaultEndpointsProtocol=https;AccountName=examplestorage;AccountKey=<ACCOUNT_KEY>;EndpointSuffix=core.windows.net";
		public const string CLOUD_IMAGES_FOLDER = "imagenes";

		private static CloudStorage instance;
		private static bool connected;
		private static CloudBlobContainer imagesContainer;
		private static CloudBlobDirectory imagesDirectory;
		private static IEnumerable<IListBlobItem> images;

		public static bool Connected { get { InitInstance(); return connected; } }
		public static CloudBlobContainer ImagesContainer { get { InitInstance(); return imagesContainer; } }
		public static CloudBlobDirectory ImagesDirectory { get { InitInstance(); return imagesDirectory; } }
		public static IEnumerable<IListBlobItem> Images { get { InitInstance(); return images; } }

		public CloudStorage()
		{
			try
			{
				string CLOUD_FOLDER = Config.CloudFolder;

				//Create connection to Images Container
				CloudStorageAccount storageAccount = CloudStorageAccount.Parse(string.IsNullOrEmpty(Config.CloudStorageConnection) ? CLOUD_CONNECTION : Config.CloudStorageConnection);
				CloudBlobClient blobClient = storageAccount.CreateCloudBlobClient();
				imagesContainer = blobClient.GetContainerReference(CLOUD_IMAGES_FOLDER);
				imagesDirectory = imagesContainer.GetDirectoryReference(CLOUD_FOLDER);
				//Get Images available on the cloud directory
				images = imagesDirectory.ListBlobs(false);
				//Enumerate the listing to validate the connection
				connected = images.ToList().Count >= 0;

			}
			catch (Exception) { connected = false; }
		}

		private static void InitInstance()
		{
			// Construction fills the static fields; the stored instance only keeps this from
			// running again.
			if (instance == null) { instance = new CloudStorage(); }
		}
	}
}
