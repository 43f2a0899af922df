/*
 * Holds four closure bodies in one class and picks one by the closureid given at construction.
 * Each matcher accepts only a one-element argument list whose element equalp a particular
 * QueryAtoms integer, and returns an empty frame on success or theEmptyStream otherwise. Ids 3 and
 * 2 answer with the internal and private keyword atoms directly, while ids 1 and 0 call the
 * functions bound to PublicModifierSymbol and ProtectedAccessSymbol with no arguments. On a failed
 * match, apply falls back on its exp argument or throws.
 */
namespace Zenletia.JLCA.Closures5
{
	using System;
	
	public class ProcedureMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the empty PairFrame, which binds nothing, when args is exactly (IntegerOne);
		/// nil, a longer list or a different element gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.JLCA.Closures5.QueryAtoms.IntegerOne))
			{
				return _tmpReturn_Sub;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the shared InternalKeyword atom whatever env holds, so the frame adjoined by
		/// apply has no effect here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkerResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.JLCA.Closures5.QueryAtoms.InternalKeyword);
		}
		/// <summary>
		/// Same test as MatchMarker, against ZeroInteger, used for closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _tmpReturn_Sub = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.JLCA.Closures5.QueryAtoms.ZeroInteger))
			{
				return _tmpReturn_Sub;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrefixResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.JLCA.Closures5.QueryAtoms.PrivateKeyword);
		}
		/// <summary>
		/// Same test against IntegerThree, used for closureid 1 before InvokeInitial.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// <summary>
		/// Looks up the PublicModifierSymbol function in env at call time rather than at
		/// construction, so it uses whatever binding env holds when apply runs, and calls it with
		/// the empty list and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeInitial(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.PublicModifierSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Same test against IntegerTwo, used for closureid 0 before InvokeFinal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinish(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// <summary>
		/// Works like InvokeInitial with ProtectedAccessSymbol; the result is whatever stream that
		/// function returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFinal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Zenletia.JLCA.Closures5.SymbolTableAtoms.ProtectedAccessSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		private int closureid = 0;
		/// <summary>
		/// cid must be 0 to 3 for apply to run a body; globals is not kept.
		/// </summary>
		public ProcedureMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Example: with closureid 1 and args (IntegerThree), MatchStart returns the empty frame,
		/// env is extended by its head, and InvokeInitial's result is returned; with args
		/// (IntegerTwo), the match fails and the fallback below decides.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmpReturn_Sub = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			// An id outside 0 to 3 runs no case, leaving t and the result null; the fallback is
			// then skipped and null is returned.
			switch (closureid)
			{
				
				case 3: 
					t = MatchMarker(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = MarkerResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
				
				case 2: 
					t = MatchPrefix(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = PrefixResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
				
				case 1: 
					t = MatchStart(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = InvokeInitial(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
				
				case 0: 
					t = MatchFinish(args, env, globals); if ((object) t != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) _tmpReturn_Sub = InvokeFinal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) t.getHead()), globals);
					break;
			}
			// If the match failed, an exp that is the same reference as CallXOperatorSymbol gives
			// theEmptyStream, another SymbolAtom is returned as it is, and any other value throws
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
