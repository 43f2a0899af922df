/*
 * Rewrites an expression headed by SaveParmsFunctor that has exactly one argument. apply hands the
 * call's arguments to MUtils.mmpat under Expr, and Match reads Expr back and tries MatchPattern.
 * On success the bound frame is joined to the environment before Rewrite runs. Rewrite first
 * reports SaveParmsIssue, then returns an Enclose around an Invoke, with no arguments, of the
 * SaveParmsCreate member reached through a type reference to the native class. When the pattern
 * fails, the result comes from the MatchAny branch instead.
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
	
	public class com_ms_win32_MCI_SAVE_PARMS_MCI_SAVE_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_SAVE_PARMS_MCI_SAVE_PARMS(Environment env):base(env)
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
			// Only the head of the Expr value is matched; any further values it may hold are
			// ignored.
			var F_expr = env.lookupVariable(MapSymbols.Symbols.Expr).getHead();
			Flowable attempt = null;
			var F_cframe = PairFrame.nil;
			if((attempt = MatchPattern(F_expr, F_cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame before Rewrite puts its bindings in scope for the
				// lookups Rewrite makes.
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
		/// <summary>
		/// Returns the frame it is given, here PairFrame.nil, so a rejected expression gives
		/// Compound.nil unless that frame equals the empty stream.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// forceAllSolutions makes the ReportIssue call run to completion before the
			// replacement expression is built.
			env.lookupVariable(MapSymbols.Symbols.ReportIssue).apply(env.lookupVariable(MapSymbols.Symbols.SaveParmsIssue).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(MapSymbols.Symbols.Enclose).apply(env.lookupVariable(MapSymbols.Symbols.Invoke).apply(env.lookupVariable(MapSymbols.Symbols.FieldAccess).apply(env.lookupVariable(MapSymbols.Symbols.TypeReference).apply(env.lookupVariable(MapSymbols.Symbols.NativeClass).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, MapSymbols.Literals.SaveParmsCreate.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(MapSymbols.Symbols.NoArguments).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Symbols.SaveParmsFunctor);
			if (exp != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: for (f x) the cdr is (x), whose own cdr is nil, so
			// Argument binds to x; (f) and (f x y) both yield the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Symbols.Argument, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream; 
		}
	} /// end class com_ms_win32_MCI_SAVE_PARMS_MCI_SAVE_PARMS
} /// end namespace
