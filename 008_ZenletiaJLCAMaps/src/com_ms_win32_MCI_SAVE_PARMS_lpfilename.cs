/*
 * Rewrites an expression headed by LpFilenameFunctor with exactly two arguments into a field
 * access. The target of that access is the first argument passed through Convert, and the field is
 * LpFilenameField. The call path matches the sibling maps: apply stores the arguments under Expr,
 * and Match tries MatchPattern, adjoins the resulting frame and calls Rewrite. Rewrite reports
 * SaveParmsIssue before building the result.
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
	
	public class com_ms_win32_MCI_SAVE_PARMS_lpfilename:ClosureAtom
	{
		public com_ms_win32_MCI_SAVE_PARMS_lpfilename(Environment env):base(env)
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
			if((attempt = MatchPattern(F_expr, F_cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)attempt.getHead());
				return Rewrite(env, globals);
			}
			else  if((attempt = MatchAny(F_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)attempt.getHead());
				// Reached when MatchPattern rejects the expression; MatchAny returns the frame it
				// receives, so this yields Compound.nil unless that frame is the empty stream.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(MapSymbols.Symbols.ReportIssue).apply(env.lookupVariable(MapSymbols.Symbols.SaveParmsIssue).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Target here is the first argument bound by BindArguments, so this lookup depends on
			// the frame adjoined in Match.
			return env.lookupVariable(MapSymbols.Symbols.FieldAccess).apply(env.lookupVariable(MapSymbols.Symbols.Convert).apply(env.lookupVariable(MapSymbols.Symbols.Target).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, MapSymbols.Literals.LpFilenameField.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Symbols.LpFilenameFunctor);
			if (exp != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length counts the parts after the functor; for (f obj name) it is 2, binding Target
			// to obj and Argument to name, while any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Symbols.Target, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Symbols.Argument, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream; 
		}
	} /// end class com_ms_win32_MCI_SAVE_PARMS_lpfilename
} /// end namespace
