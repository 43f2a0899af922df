/*
 * Replaces a matched expression with a field access of SeekParmsMember on a type reference to the
 * native class, after reporting SeekParmsIssue. MatchPattern checks nothing and returns the frame
 * it is given. So whenever that frame differs from the empty stream, Match goes straight to
 * Rewrite for any expression, and the argument shape is never inspected.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.MapSymbols;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_MCI_SEEK_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_SEEK_PARMS(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			newEnv = MUtils.mmpat(MapSymbols.Symbols.Expr, args, env);
			return Match(newEnv, globals);
		}
		public Flowable Match(Environment env, Globals globals)
		{
			var F_expr = env.lookupVariable(MapSymbols.Symbols.Expr).getHead();
			Flowable attempt = null;
			var F_cframe = PairFrame.nil;
			if((attempt = MatchPattern(F_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// No pattern variables are bound, so Rewrite relies only on symbols the
				// environment already holds.
				env = env.adjoin((Frame)attempt.getHead());
				return Rewrite(env, globals);
			}
			else  if((attempt = MatchAny(F_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)attempt.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// The issue is reported on each rewrite, and forceAllSolutions runs the report fully
			// before the result is built.
			env.lookupVariable(MapSymbols.Symbols.ReportIssue).apply(env.lookupVariable(MapSymbols.Symbols.SeekParmsIssue).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// NativeClass is applied to an empty argument list, and its result is crossed with
			// consFunc and nil to form the argument for TypeReference.
			return env.lookupVariable(MapSymbols.Symbols.FieldAccess).apply(env.lookupVariable(MapSymbols.Symbols.TypeReference).apply(env.lookupVariable(MapSymbols.Symbols.NativeClass).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, MapSymbols.Literals.SeekParmsMember.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	} /// end class com_ms_win32_MCI_SEEK_PARMS
} /// end namespace
