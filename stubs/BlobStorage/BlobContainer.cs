// Stand-in for the cloud blob storage (the provider is not named by the program): a folder on this machine plays the
// container, each blob is a file in it named after the blob.
using System.IO;
using System.Text;

namespace BlobStorage
{
    public class BlobContainer
    {
        private readonly string folder;

        /// <summary>The container kept in the given folder (created when missing).</summary>
        public BlobContainer(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        /// <summary>Writes the blob, replacing it if it exists.</summary>
        public void Upload(string blobName, string content)
        {
            File.WriteAllText(PathOf(blobName), content, Encoding.UTF8);
        }

        public bool Exists(string blobName)
        {
            return File.Exists(PathOf(blobName));
        }

        /// <summary>The blob's content; null when the container does not hold it.</summary>
        public string Download(string blobName)
        {
            return Exists(blobName) ? File.ReadAllText(PathOf(blobName), Encoding.UTF8) : null;
        }

        private string PathOf(string blobName)
        {
            return Path.Combine(folder, blobName);
        }
    }
}
