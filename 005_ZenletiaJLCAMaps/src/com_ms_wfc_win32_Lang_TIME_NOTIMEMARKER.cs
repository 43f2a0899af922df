/*
 * Rewrites a dot expression that has two operands. apply binds the arguments under Expression, and
 * Evaluate first tries MatchDotExpression, which accepts a $dot form with exactly two operands and
 * binds them to A and B. On a match, RewriteDotExpression registers two support symbols through
 * add-win32api and builds a new %dot call from A and TimeNoTimeMarker. Otherwise MatchAny returns
 * its frame unchanged, and Evaluate returns Compound.nil unless that frame is the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_wfc_win32_Lang_TIME_NOTIMEMARKER:ClosureAtom
	{
		
		public com_ms_wfc_win32_Lang_TIME_NOTIMEMARKER(Environment env):base(env)
		{
			
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment envx = null;
			// Evaluate later reads the head of the value bound to Expression, so the expression to
			// rewrite is the first element of what mmpat binds.
			envx = (Environment) MUtils.mmpat(Zenletia.JLCA.Maps.NlsConstants.Symbols.Expression, args, env);
			return Evaluate(envx, globals);
		}
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.Expression).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((Object) (result = MatchDotExpression(expr, cframe, env, globals)) != (Object) KStream.theEmptyStream)
			{
				// The match result's head is the frame holding A and B; adjoining it lets
				// RewriteDotExpression find A by lookup.
				env = env.adjoin((Frame) result.getHead());
				return RewriteDotExpression(env, globals);
			}
			else if ((Object) (result = MatchAny(expr, PairFrame.nil, env, globals)) != (Object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return (Flowable) Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable RewriteDotExpression(Environment env, Globals globals)
		{
			// The value returned here is discarded; the call is made only for its effect of
			// registering SuppLang, and the next line registers SuppLocaleSignature the same way.
			env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.AddWin32Api).apply(env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.SuppLang).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.AddWin32Api).apply(env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.SuppLocaleSignature).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return (Flowable) env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.Dot).apply(env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.Arrow).apply(env.lookupVariable(Zenletia.JLCA.Maps.NlsConstants.Symbols.A).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, (Sexp) Zenletia.JLCA.Maps.NlsConstants.NlsConstantTable.TimeNoTimeMarker.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.NlsConstants.Symbols.DotPattern)) != null)
				return MatchDotArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return (Flowable) KStream.theEmptyStream;
		}
		public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: ($dot x y) leaves (x y) here, with length 2, so A=x and B=y. ($dot x) or a
			// three-operand form yields the empty stream instead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.NlsConstants.Symbols.A, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.NlsConstants.Symbols.B, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			return (Flowable) KStream.theEmptyStream;
		}
	}
}
