/*
 * Evaluates a goal for a closure whose id, fixed at construction, picks one of four helpers that
 * turn the arguments and captured environment into a stream of frames. When exp is CallXOperator,
 * the whole stream is flat-mapped through an internal function; otherwise only its first frame
 * extends the environment for a follow-up builder. An empty stream falls back to an empty result,
 * the symbol exp itself, or an error.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <param name="cid">Closure id.
	/// </param>
	/// <param name="env">Current environment.
	/// </param>
	public partial class ConjunctionClosure:ClosureAtom
	{
		/// <summary>
		/// Chooses the branch in apply; any value other than 0 to 3 matches no case.
		/// </summary>
		private int closureid = 0;
		
		public ConjunctionClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// The empty-stream check is repeated after the switch, so each case only handles the
		/// non-empty path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable next = null;
			object[] __ = null;
			switch (closureid)
			{
				
				case 3:  next = this.EvaluateSingleGoal(args, env, globals);
					if (next != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
            {
              // Only the head frame is used here, so later answers in the stream are discarded.
              result = this.BuildHeadGoal(env.adjoin((Frame) next.getHead()), globals);
            }
						else
            {
              // Keeps every answer: each frame in the stream is passed to the internal function,
              // with globals carried in its argument array.
              result = next.flatmap(new GenericInternalFunction(this, 64, __ = new object[]{globals})
              );
            }
					break;
				
				case 2:  next = this.CreateTwoArgFrame(args, env, globals);
					if (next != KStream.theEmptyStream)
						result = this.BuildAppendGoal(env.adjoin((Frame) next.getHead()), globals);
					break;
				
				case 1:  next = this.StartConjunction(args, env, globals);
					if (next != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
            {
              result = this.BuildCallExpression(env.adjoin((Frame) next.getHead()), globals);
            }
						else
            {
              result = next.flatmap(new GenericInternalFunction(this, 62, __ = new object[]{globals})
              );
            }
					break;
				
				case 0:  next = this.StartDisjunction(args, env, globals);
					if (next != KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
            {
              result = this.ExecuteRule(env.adjoin((Frame) next.getHead()), globals);
            }
						else
            {
              result = next.flatmap(new GenericInternalFunction(this, 59, __ = new object[]{globals})
              );
            }
					break;
				}
			// For example, exp equal to CallXOperator yields theEmptyStream, a SymbolAtom exp is
			// returned unchanged, and a null exp throws with "Out of the language".
			if (next == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
	}
}
