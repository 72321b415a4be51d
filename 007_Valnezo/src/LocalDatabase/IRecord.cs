/*
 * Contract for local database records that can store or remove themselves.
 */
namespace Valnezo.LocalDatabase
{
    public interface IRecord
    {
        void Save();
        void Delete();
    }
}
