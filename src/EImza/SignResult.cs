namespace EReceteDeneme.EImza
{
	/// <summary>
	/// The outcome of a signing: on success msj is the path of the signed file, on failure the
	/// reason.
	/// </summary>
	public class SignResult
	{
		public string msj { get; set; }
	}
}
