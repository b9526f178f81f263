namespace EvveVex.Executive
{
	/// <summary>
	/// Contains declaration of delegates for delivering event data
	/// </summary>
	public delegate void DataDelegate<TData>( TData data );
}
