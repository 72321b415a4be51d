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
        public void Keygen_makes_a_new_random_key_file_of_the_chosen_length()
        {
            string first = Path.GetTempFileName(), second = Path.GetTempFileName();
            try
            {
                using (var form = new KeygenForm())
                {
                    ((System.Windows.Forms.NumericUpDown)form.Controls.Find("numLength", true).First()).Value = 64;
                    form.Save(first);
                    form.Save(second);
                }

                Assert.Equal(64, File.ReadAllBytes(first).Length);
                Assert.NotEqual(File.ReadAllBytes(first), File.ReadAllBytes(second));
            }
            finally
            {
                File.Delete(first);
                File.Delete(second);
            }
        }
    }
}
