/*
 * Implements a callable closure that binds its argument list to a variable, then tries three
 * patterns on the head of that list in order. The first pattern to match chooses the result. The
 * first pattern is functor z160911 wrapping exactly one term that has functor m60908 and two
 * arguments. The second is functor m60920 with no arguments. The third accepts anything and yields
 * an empty list. If none matches, the closure returns false. Each matcher either returns a frame
 * of bindings or KStream.theEmptyStream, and the frame is adjoined to the environment before the
 * result is built, so bound names resolve through env.lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_directX_IDirectDrawPalette_getCaps:ClosureAtom
	{
		public com_ms_directX_IDirectDrawPalette_getCaps(Environment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvironment = this.env;
			newEnvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892, args, newEnvironment);
			return z160903(newEnvironment, globals);
		}
		
		public Flowable z160903(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is matched, and every matcher starts from
			// the empty PairFrame.nil.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable match;

			Frame frame = PairFrame.nil;
			if ((object) (match = m60910(expression, frame, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// Builds the call m60912(z160913(), m60914(z160915(m60916(m60904), z126199),
				// z160917())). Here m60904 is the first argument captured by m60906. Each chain of
				// cross with Compound.consFunc that ends in Compound.nil forms one argument list.
				// C# evaluates arguments left to right, so the calls run in that order, with inner
				// calls first.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160913).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126199).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((object) (match = z160919(expression, frame, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// Builds the call z160921(FALSE, m60922(z160923()), z126199, m60924(),
				// m60896(m13128)), which has five arguments. The matched pattern binds nothing
				// here, so every value comes from the environment or from constants.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126199).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), null, globals);
			}
			else if ((object) (match = z160925(expression, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Fallback matcher that accepts any expression by returning the frame unchanged.
		/// </summary>
		public Flowable z160925(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public Flowable z160919(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check counts as no match. Otherwise the expression is
			// treated as a Compound, and its cdr holds the arguments.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return m60918(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable m60918(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches. For example, a head with functor m60920 and any
			// argument fails here and falls through to the third pattern.
			if ((object) exp == (object) Compound.nil)
                return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public Flowable m60910(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Outer matcher of the first pattern: it checks the functor z160911 and passes the
			// arguments on.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return z160909(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable z160909(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, meaning a non-empty list whose cdr is nil. Two
			// arguments, or none, give the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
                return z160907(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable z160907(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks the single inner argument for functor m60908 before its own arguments are
			// bound.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return m60906(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public Flowable m60906(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For an argument list (a b), m60904 is bound to a
			// and z160905 to b. With a list of three, no binding is made and the empty stream is
			// returned.
			if (exp.Length() == 2)
			{
                // addBinding's result is reassigned to cframe, because the returned frame is what
                // carries the bindings back to z160903.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905, (Flowable) exp.car));
                exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
