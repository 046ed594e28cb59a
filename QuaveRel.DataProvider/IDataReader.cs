using System;

namespace QuaveRel.DataProvider {

    /// <summary>
    /// An authority interface of DataReader classes for develop use.
    /// </summary>
    public interface IDataReader : IDisposable {
        /// <summary>
        /// As its name, get next data entity
        /// </summary>
        DataEntity GetNextData();
        
        /// <summary>
        /// As its name, if all data are read, return true
        /// </summary>
        bool IsAllDataRead();
        
        /// <summary>
        /// As its name, if all data in the readed file only contains text, return true
        /// </summary>
        bool IsDataContainsOnlyText();
    }
}
