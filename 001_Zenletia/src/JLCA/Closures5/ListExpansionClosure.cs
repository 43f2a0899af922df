/*
 * Holds three closure bodies in one class and picks one by the closureid fixed at construction.
 * Each body pairs a matcher with a result method: the matcher checks the argument list and returns
 * a frame on success or theEmptyStream on failure, and the result method runs in env extended by
 * that frame. Body 2 binds its single argument to ReferenceSymbol, tests it with the string
 * predicate and continues through ifmethod under one of two labels. Bodies 1 and 0 turn the
 * one-element lists (IntegerThree) and (IntegerTwo) into the public and protected keyword atoms.
 */
namespace Zenletia.JLCA.Closures5
{
	using System;
	
	/// <summary>
	/// apply takes no env parameter and uses the inherited env member; the base was built from the
	/// constructor's env.
	/// </summary>
	public class ListExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reached back through the ifinternalfunction built in ExpandArguments, with label 3115 or
		/// 3116; any other label returns null. Both labels read ReferenceSymbol, so env must
		/// already hold the binding that BindSingleArgument made.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmpReturn_Sub = null;
			
			switch (label)
			{
				case 3115: 
					// Applies the function bound to ArrowSymbol to the one-element list
					// (reference); cross with consFunc and nil conses the value onto the empty
					// list.
					_tmpReturn_Sub = (env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ArrowSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ReferenceSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
					break;
				case 3116: 
					// Calls GetProject with no arguments first, builds the two-element list
					// (project reference) for GetSimpObject, and passes that call's result alone
					// to ConvertUrl; the inner calls finish before the outer ones run.
					_tmpReturn_Sub = (env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ConvertUrlSymbol).apply(env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.GetSimpObjectSymbol).apply(env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.GetProjectSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ReferenceSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
					break;
			}
			return _tmpReturn_Sub;
		}
		private int closureid = 0;
		/// <summary>
		/// cid picks which body apply runs; globals is accepted but not kept.
		/// </summary>
		public ListExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Accepts only a list of exactly one element: (x) gives a frame binding ReferenceSymbol to
		/// x, while nil or a list of two or more gives theEmptyStream, which apply treats as no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				_tmpReturn_Sub = _tmpReturn_Sub.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures5.SymbolTableAtoms.ReferenceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _tmpReturn_Sub;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the string predicate on (reference), then flatmaps its result stream through an
		/// ifinternalfunction that carries labels 3116 and 3115 and calls ifmethod on this closure
		/// with the same env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.StringPredicateSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ReferenceSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).flatmap((new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3116, 3115, this, env, globals)));
		}
		/// <summary>
		/// Succeeds only for a one-element list whose element equalp IntegerThree, and returns the
		/// empty frame since nothing is bound; a two-element list fails because its cdr is not nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.JLCA.Closures5.QueryAtoms.IntegerThree))
			{
				return _tmpReturn_Sub;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstKeywordResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.JLCA.Closures5.QueryAtoms.PublicKeyword);
		}
		/// <summary>
		/// Same test as MatchFirstKeyword, but the element must equalp IntegerTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.JLCA.Closures5.QueryAtoms.IntegerTwo))
			{
				return _tmpReturn_Sub;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondKeywordResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.JLCA.Closures5.QueryAtoms.ProtectedKeyword);
		}
		/// <summary>
		/// Runs the matcher for this closureid; on success the head of the returned frame is
		/// adjoined to env before the result method runs, so body 2 sees ReferenceSymbol bound.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmpReturn_Sub = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			// An id outside 0 to 2 runs no case, so t and the result stay null, the fallback below
			// is skipped and null is returned.
			switch (closureid)
			{
				
				case 2: 
					t = BindSingleArgument(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = ExpandArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
				
				case 1: 
					t = MatchFirstKeyword(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = FirstKeywordResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
				
				case 0: 
					t = MatchSecondKeyword(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = SecondKeywordResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
			}
			// If the match failed, an exp that is the same reference as CallXOperatorSymbol gives
			// theEmptyStream, any other SymbolAtom is returned unchanged, and anything else throws
			// UnknownErrorException with its text, or "Out of the language" when exp is null.
			if ((object) t == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) Zenletia.JLCA.Closures5.SymbolTableAtoms.CallXOperatorSymbol)
					_tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					_tmpReturn_Sub = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return _tmpReturn_Sub;
		}
	}
	
} //end of namespace Zenletia.JLCA.Closures5
