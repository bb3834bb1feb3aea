/*
 * Serializable record naming a model and a material, with transform values as strings.
 */
using System;

[Serializable]
public class SceneModelInfo
{
	public string modelName;

	public string position;

	public string rotation;

	public string scale;

	public string materialName;
}
