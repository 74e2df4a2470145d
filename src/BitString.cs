/// <summary>
/// Holds two integers, len and val, each behind a plain get/set property.
/// </summary>
struct BitString
{
	private int _lenVal;
	private int _valVal;

	public int len
	{
		
		set
		{
			this._lenVal = value;
		}
		get
		{
			return this._lenVal;
		}
	}

	public int val
	{
		
		set
		{
			this._valVal = value;
		}
		get
		{
			return this._valVal;
		}
	}
}
