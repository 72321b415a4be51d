/*
 * Reads sections and section groups from the record and writes the record back. Every Save and
 * SaveAs overload goes through SaveCore; the defaults are mode qnftbt and no forced save. SaveAs
 * rejects a null or empty file name before anything else runs. With forceSaveAll, SaveCore walks
 * the whole group tree before handing the target file, mode and flag to the record's qnftcg.
 */
using System.IO;
using System.IO.Compression;

namespace AlleNo.Extensions
{
    sealed partial class ConfigurationFile
    {
        public pymqjg GetSection(string sectionName)
        {
            // The cast throws InvalidCastException if the record returns an object that is not a
            // pymqjg.
            var resultValue = (pymqjg)configRecord.xuemof(sectionName);
            return resultValue;
        }


        public pymqji GetSectionGroup(string groupName)
        {
            var resultValue = configRecord.qnftbp(groupName);
            return resultValue;
        }

        public void Save()
        {
            SaveCore(null, pymqje.qnftbt, false);
        }

        public void Save(pymqje saveMode)
        {
            SaveCore(null, saveMode, false);
        }

        public void Save(pymqje saveMode, bool forceSaveAll)
        {
            SaveCore(null, saveMode, forceSaveAll);
        }

        public void SaveAs(string filename)
        {
            SaveAs(filename, pymqje.qnftbt, false);
        }

        public void SaveAs(string filename, pymqje saveMode)
        {
            SaveAs(filename, saveMode, false);
        }

        public void SaveAs(string filename, pymqje saveMode, bool forceSaveAll)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw pymqkq.qujwcf(casiu.wamgdo);
            }
            SaveCore(filename, saveMode, forceSaveAll);
        }

        private void SaveCore(string filename, pymqje saveMode, bool forceSaveAll)
        {
            // A relative name is resolved against the current directory. An empty name becomes
            // null, which is the value the Save overloads pass.
            if (!string.IsNullOrEmpty(filename))
                filename = Path.GetFullPath(filename);
            else
                filename = null;
            // The group tree is walked only on a forced save, and this walk happens before qnftcg
            // writes.
            if (forceSaveAll)
                LoadGroupsRecursive(RootSectionGroup);
            configRecord.qnftcg(filename, saveMode, forceSaveAll);
        }

        private void LoadGroupsRecursive(pymqji group)
        {
            // Each section in the group is indexed again by its name, then each child group is
            // indexed by name and walked depth-first.
            foreach (pymqjg section in group.nbdhgu)
            {
                pymqjg loaded = group.nbdhgu[section.pwnkgb.Name];
            }
            foreach (pymqji childGroup in group.nbdhgv)
                LoadGroupsRecursive(group.nbdhgv[childGroup.Name]);
        }
    }
}
