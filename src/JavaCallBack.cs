/// <summary>
/// Parameterless callback that the controller stores and later runs in ShowVideoGetReturn.
/// </summary>
public delegate void JavaCallBack ();
