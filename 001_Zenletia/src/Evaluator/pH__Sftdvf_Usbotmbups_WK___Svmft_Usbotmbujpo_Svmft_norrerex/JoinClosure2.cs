/*
 * Implements two argument-matching rules in one closure, chosen by closureid. Rule 1 accepts an
 * argument list of exactly one element and returns that element. Rule 0 accepts two or more
 * elements and passes them to the ConstructEnclosingInstancesList function. For either rule, apply
 * first builds a fresh frame of bindings from the arguments, then evaluates the rule body in env
 * adjoined with that frame. A failed match yields theEmptyStream, which apply turns into an empty
 * result, the symbol itself or an exception, depending on exp. When exp is CallXOperator, rule 0
 * runs its body through flatmap and the call continuation, which passes the adjoined environment
 * through the static InternalFunction.addjoinresult.
 */
using System.Runtime.CompilerServices;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	
	/// <summary>
	/// The rule is fixed at construction by closureid. The environment passed to base is the env
	/// that apply and call read, and every rule frame is adjoined to it.
	/// </summary>
	public class JoinClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the rule in apply: 0 is the two-or-more argument rule and 1 is the
		/// single-argument rule. Any other value leaves both result and auxresult null, so apply
		/// returns null.
		/// </summary>
		private int closureid = 0;
		public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches exactly one argument. For (x) it returns a new frame binding PartialList to x;
		/// for () or (x y) it returns theEmptyStream, the no-match signal that apply tests by
		/// reference. An element that is not a Flowable fails the cast with InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PartialList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 1: reads back the value bound by BindSingleArgument, so env must already
		/// contain that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PartialList);
		}
		
		/// <summary>
		/// Matches two or more arguments. For (p o c d) it binds PartialList to p and Outer1 to o,
		/// then hands (c d) to BindRestSegment; for (p o) the rest is nil. For (p) or (), the first
		/// missing element returns theEmptyStream before any rest is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PartialList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Outer1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds a binding of RestOuters to a SegmentAtom spanning exp up to nil and returns the
		/// extended frame. An empty exp gives a segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestOuters, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				return cframe;
		}
		
		/// <summary>
		/// Body of rule 0, read inside out. It conses PartialList onto a list holding
		/// EnclosingInstanceName and applies DotOperator to that two-element list. It then conses
		/// the result onto RestOuters appended to nil and applies ConstructEnclosingInstancesList
		/// to the whole. Example: with PartialList p and RestOuters over (c d), DotOperator
		/// receives (p EnclosingInstanceName), and its result r heads the list passed on, followed
		/// by the appended RestOuters value. Both apply calls pass null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeJoinResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ConstructEnclosingInstancesList).apply(env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.PartialList).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAtoms.EnclosingInstanceName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.RestOuters).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation invoked through the GenericInternalFunction built in apply. Only label 0 is
		/// handled, and any other label returns null. state[0] must hold the Globals, which apply
		/// guarantees by building the array with globals alone.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// Stores the environment adjoined with the matched frame in the static
					// InternalFunction.addjoinresult, overwriting any earlier value, and the next
					// line reads it back from there.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ComputeJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Runs the rule picked by closureid: bind the arguments, and on a match evaluate the body
		/// in env adjoined with the bound frame's head.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxresult = null;
			
			switch (closureid)
			{
				
				case 1: 
					auxresult = BindSingleArgument(args, env, globals);
					if (auxresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = GetFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxresult.getHead()), globals);
					break;
				
				case 0: 
					auxresult = BindTwoArguments(args, env, globals);
					if (auxresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = ComputeJoinResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) auxresult.getHead()), globals);
						else
						{
							// For CallXOperator the body is not evaluated here. flatmap hands the
							// binding result to call with label 0, and the state array carries
							// globals as state[0].
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxarg = auxresult;
							
							JoinClosure2 auxClosure = this;
							int __auxlabel__ = 0;
							object[] __auxstate__ = new System.Object[]{globals};
							result = auxarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(auxClosure, __auxlabel__, __auxstate__));
						}
					break;
				}
			// After a failed match, CallXOperator gets an empty stream and any other symbol exp is
			// returned unchanged. Anything else raises UnknownErrorException, with the text Out of
			// the language when exp is null.
			if (auxresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
            return result;
		}
	}
}
