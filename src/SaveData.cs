/*
 * Holds four settable float properties, R, G, B and A, with no logic of its own.
 */
using UnityEngine;
using System;
using JsonFx;
using JsonFx.Json;

public class SetColor
{
	public float R{ get; set; }

	public float G{ get; set; }

	public float B{ get; set; }

	public float A{ get; set; }

}
