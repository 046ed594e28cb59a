namespace QuaveRel.DataProvider {    
	
	///<summary>
	/// Permit to create instances of known DataReader classes.
	/// </summary>
	public class DataReaderFactory {
		
		/// <summary>
		/// Creates the default DataReader.
		/// </summary>
		/// <returns>the default DataReader</returns>
		public static IDataReader CreateDataReader() {
			// Reader type comes from configuration, so the choice between file layouts needs no
			// code change.
			string classNameFromConfig = ConfigProvider.ConfigDataProvider.Default.DataReaderInstanceClassName;
			return CreateDataReader(classNameFromConfig);
		}
		
		/// <summary>
		/// Creates the instance of the given class name.
		/// </summary>
		/// <param name="className">names of the class name</param>
		/// <returns>instance or null</returns>
		public static IDataReader CreateDataReader(string className) {
    	                if (string.IsNullOrEmpty(className))
                          return null;
                        // A short name gets this assembly's name prefixed, so
                        // "DataProvider.SogouTDataReader" is looked up as
                        // "<assembly>.DataProvider.SogouTDataReader".
                        var me = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                         if (! className.StartsWith(me))
                          className = me + "." + className;
			// An unknown type name yields null, and a type that does not implement IDataReader
			// throws on the cast.
			return  (IDataReader) System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(className);
		}
	}
}
