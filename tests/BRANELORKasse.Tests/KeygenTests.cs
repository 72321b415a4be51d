using System;
using System.IO;
using System.Linq;
using BRANELOR.Kasse.Forms;
using Xunit;

namespace BRANELORKasse.Tests
{
    [Collection("Kasse")]
    public class KeygenTests
    {
        [Fact]
        public void Keygen_makes_a_key_file_of_the_chosen_length()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var form = new KeygenForm())
                {
                    ((System.Windows.Forms.NumericUpDown)form.Controls.Find("numLength", true).First()).Value = 64;
                    form.Save(file);
                }

                Assert.Equal(64, File.ReadAllBytes(file).Length);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
