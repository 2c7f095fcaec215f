/*
 * Checks that the scanner assembly's texts and resources load. Every scan status must give a
 * status text and an action text, every rcScanner property must have a value, and every embedded
 * .resources set must read back with no null entry. Each listed designer image list must also hold
 * the expected number of images. All tests read from the assembly that defines
 * TScanStatus_LangTran, through reflection and ResourceManager.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;

namespace Scanner.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// The assembly is taken from a type it defines, so resources come from the scanner
        /// assembly and not from the test assembly.
        /// </summary>
        static readonly Assembly FScanner = typeof(TScanStatus_LangTran).Assembly;

        [Fact]
        public void EveryScanStatusHasAStatusTextAndAnActionText()
        {
            CultureInfo l = CultureInfo.InvariantCulture;
            // Enum.GetValues yields every declared value, so a status added without texts fails
            // here.
            foreach (TScanStatus lStatus in Enum.GetValues(typeof(TScanStatus)))
            {
                Assert.NotEmpty(TUserAction_LangTran.Text(lStatus, l, false));
                // None and ShowError are not statuses a job or group is in: TScanStatus_LangTran builds no key for them.
                if (lStatus != TScanStatus.None && lStatus != TScanStatus.ShowError)
                    Assert.False(string.IsNullOrEmpty(TScanStatus_LangTran.Text(lStatus, l)), lStatus.ToString());
            }
            // Only these four statuses are also checked with the third argument set to true.
            foreach (TScanStatus lStatus in new[] { TScanStatus.Job_Blank, TScanStatus.Job_Error, TScanStatus.Job_IOError, TScanStatus.Grp_CompletedNoValidSQLFound })
                Assert.NotEmpty(TUserAction_LangTran.Text(lStatus, l, true));
            foreach (ScannerLangTranNames lName in Enum.GetValues(typeof(ScannerLangTranNames)))
                Assert.NotNull(TLangTran.Text(lName, l));
        }

        [Fact]
        public void EveryRcScannerTextAndImageHasAValue()
        {
            // These are the static non-public properties of the generated resource class.
            // ResourceManager and CultureInfo properties are skipped, since the culture one is
            // null until it is set.
            foreach (PropertyInfo lProperty in FScanner.GetType("Quest.Tuning.SQLSvr.Scanner.rcScanner").GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
                if (lProperty.PropertyType != typeof(ResourceManager) && lProperty.PropertyType != typeof(CultureInfo))
                    Assert.True(lProperty.GetValue(null) != null, "rcScanner." + lProperty.Name);
            // Format string and word are checked together: with 3 and the jobs word, the result
            // must read exactly "Total 3 jobs".
            Assert.Equal("Total 3 jobs", string.Format(TLangTran.GetString("StatusBar_TotalText"), 3, TLangTran.GetString("StatusText_Jobs")));
        }

        [Fact]
        public void EveryEmbeddedResourceSetReadsBack()
        {
            foreach (string lName in FScanner.GetManifestResourceNames())
            {
                // ResourceManager wants the base name without the ".resources" suffix, so
                // "X.rcScanner.resources" becomes "X.rcScanner".
                ResourceManager lManager = new ResourceManager(lName.Substring(0, lName.Length - ".resources".Length), FScanner);
                // The invariant set is read with createIfNotExists true and tryParents false, so
                // no other culture's values are mixed in.
                foreach (DictionaryEntry lEntry in lManager.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                    Assert.True(lEntry.Value != null, lName + ": " + lEntry.Key);
            }
        }

        /// <summary>
        /// Each row gives a control's resource base name, the key of its serialized ImageStream and
        /// the image count expected.
        /// </summary>
        [Theory]
        [InlineData("ucScanJobMidUI", "iglActions.ImageStream", 20)]
        [InlineData("ucScanJobMidUI", "iglJobType.ImageStream", 5)]
        [InlineData("ucScanGroupSummaryUI", "imgPopMenuIcon.ImageStream", 12)]
        [InlineData("ucScanSQLMidUI", "iglActions.ImageStream", 7)]
        [InlineData("ucScanSQLMidUI", "iglSQLList.ImageStream", 6)]
        [InlineData("ucScanSQLDetailMidUI", "igToolwindow.ImageStream", 4)]
        public void ImageListsHoldAsManyImagesAsTheDesignersIndex(string aControl, string aKey, int aCount)
        {
            ResourceManager lManager = new ResourceManager("Quest.Tuning.SQLSvr.Scanner." + aControl, FScanner);
            // Assigning the streamer to a new ImageList loads the stored images, so Images.Count
            // is the number serialized.
            ImageList lList = new ImageList { ImageStream = (ImageListStreamer)lManager.GetObject(aKey) };
            Assert.Equal(aCount, lList.Images.Count);
        }
    }
}
