using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using litsdk;
using Newtonsoft.Json;

namespace ActivityStoreLoading
{
    /// <summary>
    /// Reads the activity store's list from the address in the designer's settings.
    /// </summary>
    public static class ActivityStoreLoader
    {
        /// <summary>
        /// The store's entries; empty (and a log line) when no address is set or it does not answer.
        /// </summary>
        public static List<ActivityStore> LoadStores()
        {
            string url = litstudio.Option.option.StoreUrl;
            if (string.IsNullOrEmpty(url))
            {
                API.WriteLog?.Invoke("Activity store: no address set (StoreUrl in " + litstudio.Option.FilePath + ")");
                return new List<ActivityStore>();
            }
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    List<ActivityStore> stores = JsonConvert.DeserializeObject<List<ActivityStore>>(client.DownloadString(url)) ?? new List<ActivityStore>();
                    // A download address in the list may be relative to the list's own.
                    foreach (ActivityStore store in stores) store.downurl = new Uri(new Uri(url), store.downurl).AbsoluteUri;
                    return stores;
                }
            }
            catch (Exception ex)
            {
                API.WriteLog?.Invoke("Activity store: " + url + ": " + ex.Message);
                return new List<ActivityStore>();
            }
        }
    }
}
