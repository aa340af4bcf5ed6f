/*
 * Plain record of a name, a directory and a hash string.
 */
namespace Updater
{
    class UpdateObject
    {
        public string name;
        public string directory;
        public string hash;
    }
}
