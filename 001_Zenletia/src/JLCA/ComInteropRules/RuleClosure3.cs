/*
 * Implements four comment-segment operations as one closure class selected by an id: 0 adds a
 * comment to the header, 1 returns the header, 2 adds a comment to the footer and 3 returns the
 * footer. apply checks the arguments for its id, extends the captured environment with the
 * resulting bindings and runs the matching body. When the arguments do not match, the result
 * depends on the expression passed in.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.ComInteropRules
{
	
	
	public class RuleClosure3:ClosureAtom
	{
		public Flowable GetAccumulated(Environment env, Globals globals)
		{
			return (env.lookupVariable(ComSymbols.FooterComments));
		}
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (PairFrame.nil);
			// Accepts exactly one argument, meaning a non-empty list whose tail is empty. For the
			// call (x), Comments is bound to x, while () or (x y) give the empty stream.
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(ComSymbols.Comments, (Flowable) exp.car));
				return frame;
			}
			else
				return (KStream.theEmptyStream);
		}
		public Flowable AccumulateArg(Environment env, Globals globals)
		{
			// The old footer is combined through Compound.appendFunc with a one-element list
			// holding the comment. The result is passed through the Segment function and stored
			// back, so each call changes shared state that GetAccumulated later reads.
			return (env.setVariable(ComSymbols.FooterComments, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FooterComments).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.Comments).cross(Compound.appendFunc, Compound.nil)), ((Flowable) null), globals)));
		}
		public Flowable GetResults(Environment env, Globals globals)
		{
			return (env.lookupVariable(ComSymbols.HeaderComments));
		}
		public Flowable MatchItem(Compound exp, Environment env, Globals globals)
		{
			Frame frame = (PairFrame.nil);
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
			{
				frame = frame.addBinding(new Binding(ComSymbols.Comments, (Flowable) exp.car));
				return frame;
			}
			else
				return (KStream.theEmptyStream);
		}
		public Flowable CollectResults(Environment env, Globals globals)
		{
			// Same steps as AccumulateArg, but the shared header segment is updated, and
			// GetResults reads it.
			return (env.setVariable(ComSymbols.HeaderComments, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.HeaderComments).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.Comments).cross(Compound.appendFunc, Compound.nil)), ((Flowable) null), globals)));
		}

		private int closureid = 0;
		
		public RuleClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable exexp = null;
            Flowable amnt = null;
            switch (closureid)
			{
				
				// Getters take no arguments. Only an empty argument list runs the body, with an
				// empty frame adjoined, and anything else counts as no match.
				case 3:  if (args == Compound.nil)
						 {
							 amnt = PairFrame.nil;
							 exexp = GetAccumulated(env.adjoin((Frame) amnt.getHead()), globals);
						 }
						 else
							 amnt = KStream.theEmptyStream;
						 break;
				
				case 2:  amnt = MatchSingleArg(args, env, globals);
						 if (amnt != KStream.theEmptyStream)
							 exexp = AccumulateArg(env.adjoin((Frame) amnt.getHead()), globals);
						 break;
				
				case 1:  if (args == Compound.nil)
						 {
							 amnt = PairFrame.nil;
							 exexp = GetResults(env.adjoin((Frame) amnt.getHead()), globals);
						 }
						 else
							 amnt = KStream.theEmptyStream;
						 break;
				
				case 0:  amnt = MatchItem(args, env, globals);
						 if (amnt != KStream.theEmptyStream)
							 exexp = CollectResults(env.adjoin((Frame) amnt.getHead()), globals);
						 break;
				
				default:  break;
				
			}
			// When there is no match, the CallXOperator symbol makes the result the empty stream
			// and any other symbol is returned unchanged. Any other value, including null, raises
			// UnknownErrorException.
			if (amnt == KStream.theEmptyStream)
			{
				if (exp == ComSymbols.CallXOperator)
					exexp = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
                        exexp = exp;
					else
						throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return exexp;
		}
	}
}
