/*
 * Message payload kept wholly in ABP's extra property dictionary, so any key can hold any value. A
 * boolean under key "L" records whether the "Title" entry is a localizable string info to be
 * resolved later or plain text. The write methods store values and set that flag, returning the
 * instance for chaining. The static ToStandardData methods build a fresh instance from an existing
 * one, optionally lifting prefixed keys out into plain keys.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Data;
using Volo.Abp.Localization;

namespace IxvoLio.Abp.Message
{
    /// <summary>
    /// 消息数据
    /// </summary>
    [Serializable]
    public class MessageData : IHasExtraProperties
    {
        public const string LocalKey = "L";
        /// <summary>
        /// 消息类型
        /// </summary>
        public virtual string Type => GetType().FullName;

        public object this[string key]
        {
            get => this.GetProperty(key);
            set
            {
                this.SetProperty(key,value);
            }
        }

        public ExtraPropertyDictionary ExtraProperties { get; set; }

        public MessageData()
        {
            ExtraProperties = new ExtraPropertyDictionary();
            this.SetDefaultsForExtraProperties();
            // The flag starts false, so NeedLocal returns false until WriteLocalizedData runs.
            TrySetData(MessageData.LocalKey,false);
        }

        public MessageData WriteLocalizedData(
            LocalizableStringInfo title
        )
        {
            TrySetData("Title",title);
            TrySetData(MessageData.LocalKey, true);
            return this;
        }

        public MessageData WriteStandardData(
            string title
        )
        {
            TrySetData("Title",title);
            TrySetData(MessageData.LocalKey, false);
            return this;
        }


        /// <summary>
        /// The stored key is the plain concatenation, e.g. prefix "Sms." and key "Content" give
        /// "Sms.Content". This also resets the flag to false, even after a localized title was
        /// written.
        /// </summary>
        public MessageData WriteStandardData(
            string prefix,
            string key,
            object value
        )
        {
            TrySetData(prefix + key, value);
            TrySetData(MessageData.LocalKey, false);
            return this;
        }

        public static MessageData ToStandardData(MessageData sourceData)
        {
            var instance = new MessageData();
            instance.TrySetData("Title", sourceData.TryGetData("Title"));
            instance.TrySetData(MessageData.LocalKey, sourceData.TryGetData(MessageData.LocalKey));
            return instance;
        }

        /// <summary>
        /// Copies entries whose key starts with prefix under the key minus that prefix, e.g.
        /// "Sms.Content" becomes "Content". Other keys besides Title and L are dropped; an empty
        /// prefix matches and copies every key.
        /// </summary>
        public static MessageData ToStandardData(string prefix, MessageData sourceData)
        {
            // Title and flag go in first, so a prefixed entry such as "Sms.Title" overwrites them.
            var instance = ToStandardData(sourceData);
            
            foreach (var keyVal in sourceData.ExtraProperties)
            {
                if (keyVal.Key.StartsWith(prefix))
                {
                    var key = keyVal.Key.Substring(prefix.Length);
                    instance.TrySetData(key, keyVal.Value);
                }
            }

            return instance;
        }


        public object TryGetData(string key)
        {
          return  this.GetProperty(key);
        }

        public void TrySetData(string key, object value)
        {
            this.SetProperty(key, value);
        }

        public void TrySetData(Dictionary<string, object> data)
        {
            foreach (var keyVal in data)
            {
                this.SetProperty(keyVal.Key, keyVal.Value);
            }
        }

        /// <summary>
        /// 是否需要本地化
        /// </summary>
        /// <returns></returns>
        public bool NeedLocal()
        {
            var result =this.TryGetData(MessageData.LocalKey);
            // A missing or non-boolean value counts as false.
            if (result is bool value)
            {
                return value;
            }
            return false;
        }
    }
}
