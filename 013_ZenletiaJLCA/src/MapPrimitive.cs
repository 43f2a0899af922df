/*
 * Interpreter primitive, printed as "utils-get-map", that takes one required argument and no
 * optional ones. It hands the argument's unquoted text to MapManager.GetMap and returns that map
 * atom or the NOMAP string.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.primitives;
namespace Zenletia.JLCA
{
	/// <summary>
	/// Summary description for MapPrimitive.
	/// </summary>
	public class MapPrimitive : Zenletia.Kablok.Runtime.evaluator.primitives.Primitive
	{
		/// <summary>
		/// The first argument must be a StringAtom; any other atom makes the cast throw.
		/// </summary>
		public override Flowable apply(Compound arguments, Flowable expression)
		{
			return MapManager.GetMap(((StringAtom)arguments.getCar()).toUnquotedString());
		}

		public virtual int getNumberOptionalParameters()
		{
			return 0;
		}

		public virtual int getNumberParameters()
		{
			return 1;
		}

		public override String ToString()
		{
			return "utils-get-map";
		}
	}
}
