/*
 * Holds three one-argument procedures in one closure class, and the id given at construction picks
 * which one runs. apply binds the single argument to an id-specific keyword in a new frame,
 * adjoins that frame to the captured environment, and runs the matching body. Any other argument
 * count goes to a fallback instead. The fallback returns the empty stream, returns a symbol exp
 * unchanged, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class BindingClosure2 : ClosureAtom
	{
        /// <summary>
        /// Matches only a list of exactly one element. For (x) it returns a frame binding m24494 to
        /// x. For () or (x y) it returns KStream.theEmptyStream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame b = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				b = b.addBinding(new Binding(Keywords.m24494, (Flowable)exp.car));
				return b;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyLookupProcedure(Environment env, Globals globals)
		{
			// Calls the procedure bound to m24908 in the adjoined environment, with an empty
			// argument list and a null exp.
			return env.lookupVariable(Keywords.m24908).apply(Compound.nil, null, globals);
		}
		
		public Flowable BindLabelArgument(Compound exp, Environment env, Globals globals)
		{
			Frame b = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				b = b.addBinding(new Binding(Keywords.z124481, (Flowable)exp.car));
				return b;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable AssignFromLookup(Environment env, Globals globals)
		{
			// Reads the argument that BindLabelArgument bound to z124481 and stores it in z124437;
			// whatever setVariable returns is the procedure's result.
			return env.setVariable(Keywords.z124437, env.lookupVariable(Keywords.z124481));
		}
		
		public Flowable BindValueArgument(Compound exp, Environment env, Globals globals)
		{
			Frame b = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				b = b.addBinding(new Binding(Keywords.m24478, (Flowable)exp.car));
				return b;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable YieldNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Picks the body apply runs: 0 yields nil, 1 assigns, and 2 calls m24908. Only the
		/// constructor sets it.
		/// </summary>
		private int closureid = 0;
		public BindingClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable endresult = null;
			Flowable b = null;
			switch(closureid)
			{
				case 2:
					b = BindSingleArgument(args, env, globals);
					if(b != KStream.theEmptyStream)
					{
						endresult = ApplyLookupProcedure(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
				case 1:
					b = BindLabelArgument(args, env, globals);
					if(b != KStream.theEmptyStream)
					{
						endresult = AssignFromLookup(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
				case 0:
					b = BindValueArgument(args, env, globals);
					if(b != KStream.theEmptyStream)
					{
						endresult = YieldNil(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
			}
			// Reached only when the one-argument match failed. An id outside 0–2 leaves b and
			// endresult null, so apply returns null.
			if(b == KStream.theEmptyStream)
			{
				if(exp == Keywords.z125079)
				{
					endresult = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					endresult = exp;
				}
				else
				{
					throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
				}
			}
			return endresult;
		}
	}
}
