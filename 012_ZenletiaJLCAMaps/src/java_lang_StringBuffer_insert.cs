/*
 * Applies an insert call by matching the argument compound against a shared insert pattern in the
 * closure's environment, then handing the environment that match returns to the base class's
 * evaluateMatch.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class java_lang_StringBuffer_insert : ClosureAtom
	{

		public java_lang_StringBuffer_insert(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment e = null;
			// Matching uses the captured env rather than globals, and the result goes unchecked to
			// evaluateMatch.
			e = MUtils.mmpat(StringBufferInsertPatterns.xxxx.insertPattern, args, env);
			return evaluateMatch(e, globals);
		}
	}
}
