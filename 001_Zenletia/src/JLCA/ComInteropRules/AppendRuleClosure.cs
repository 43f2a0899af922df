/*
 * Implements two closures, selected by closureid, that each take a single argument and rewrite it
 * into a new expression. Closure 0 binds its argument to TlAtom and builds
 * Segment(PercentComParameters(MapSegment(closure 1, Parameters))). Closure 1 is created inside
 * that expression and passed to MapSegment; it binds its argument to Param and builds
 * Arrow(Param). Both need a one-element argument list; otherwise apply falls back on exp.
 */
using System;

namespace Zenletia.JLCA.ComInteropRules
{
	public class AppendRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for an argument list of exactly one element. For example, (x) yields a
		/// frame binding TlAtom to x, while () or (x y) yields KStream.theEmptyStream, which apply
		/// treats as no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TlAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				// The frame itself is returned as the Flowable; apply casts temp.getHead() back to
				// a Frame.
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Read inside out: a new closure 1 over env is consed with the value of Parameters into a
		/// two-element argument list for MapSegment. Its result is appended onto nil, passed to
		/// PercentComParameters, wrapped as a one-element list and passed to Segment. Parameters
		/// must be resolvable from env, since the adjoined frame binds only TlAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentComParameters).apply(env.lookupVariable(ComSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AppendRuleClosure(1, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.Parameters).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-element check as BindSingleArgument, but it binds Param, the variable that
		/// BuildConsExpansion reads.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.Param, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Wraps the value of Param in a one-element list and applies Arrow to it, so an argument x
		/// becomes Arrow applied to (x).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ComSymbols.Arrow).apply(env.lookupVariable(ComSymbols.Param).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Selects the branch in apply. With any id other than 0 or 1, temp and result stay null
		/// and apply returns null.
		/// </summary>
		private int closureid = 0;
		public AppendRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Evaluates the body only when args binds, in env extended by the new frame; exp is used
		/// only after a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch (this.closureid)
			{
				case 1:
				{
					temp = this.BindSingleBranch(args, env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = this.BuildConsExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)temp.getHead()), globals);
					break;
				}
				case 0:
				{
					temp = this.BindSingleArgument(args, env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = this.BuildAppendExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)temp.getHead()), globals);
					break;
				}
			}
			// On a failed match, the CallXOperator marker gives the empty stream, a symbol is
			// returned unchanged, and anything else, null included, throws UnknownErrorException.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == ComSymbols.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
	}
}
