/*
 * Sets up the application in its quiet window style. Initialize first stores the main audio
 * category, then creates the feature enumerator, then builds the main page features, which need
 * both of them. CreateMainPageFeatures nests a DefaultClient under a MainClient, gives both the
 * main category, and registers the MainClient with the enumerator.
 */
using CxHDAudioAPILib;
using SmartAudio.Core;
using SmartAudio.Core.Client;
using SmartAudio.Core.Interfaces;

namespace SmartAudio3
{
    public sealed class AudioApplicationController : ApplicationControllerBase
    {
        #region Properties

        public override SmartAudioWindowStyle ApplicationWindowStyle
        {
            get { return SmartAudioWindowStyle.Quiet; }

        }
        #endregion
        public override bool Initialize(CxHDAudioFactory hdAudioFactory, IClientManager clientManager)
        {
            // Must come before CreateMainPageFeatures, which reads this static category for both
            // clients.
            AudioFeatureCategoryEnumerator.MainAudioCategory = new MainCategory(hdAudioFactory);
          
            FeatureEnumerator = new AudioFeatureEnumerator(hdAudioFactory);

            CreateMainPageFeatures(hdAudioFactory);
           
            // Returns true unconditionally.
            return true;            
        }

        public override void CreateMainPageFeatures(CxHDAudioFactory hdAudioFactory)
        {
            MainClient mainClient = new MainClient(hdAudioFactory);
            mainClient.Category = AudioFeatureCategoryEnumerator.MainAudioCategory;

            DefaultClient dClient = new DefaultClient(hdAudioFactory);
            dClient.Category = AudioFeatureCategoryEnumerator.MainAudioCategory;
            mainClient.ChildItemObjects.Add(dClient);


            FeatureEnumerator.AddChildItem(mainClient, true, ClientManager, AudioFeatureCategoryEnumerator.MainAudioCategory, false);
        }
    }
}
