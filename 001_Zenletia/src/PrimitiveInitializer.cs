/*
 * Provides an empty constructor and a static method that takes an evaluator environment but leaves
 * it unchanged.
 */
using System;

using environments = Zenletia.Kablok.Runtime.evaluator.environments;

public class PrimitiveInitializer
{
	public PrimitiveInitializer()
	{
	}
	public static void  initializeprimitives(environments.Environment env)
	{

	}

}
