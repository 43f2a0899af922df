/*
 * Implements a callable closure that matches its bound argument against three structural patterns
 * in turn and returns a value built for the first one that fits. apply binds the argument list
 * into an environment, and m60472 tries the matcher chains m60476, m60478 and z160479 in that
 * order. Each matcher returns either a Frame of captured bindings or KStream.theEmptyStream. A
 * returned frame is adjoined to the environment so the result expression can look up the captured
 * parts.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using XPAT = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx;
	using XPATX = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx;
	
	
	public class com_ms_directX_IDirectDraw_InternalGetObject:ClosureAtom
	{
		
		public com_ms_directX_IDirectDraw_InternalGetObject(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat binds args against XPAT.m55636 on top of this.env, and m60472 reads
			// that binding back.
			env = MUtils.mmpat(XPAT.m55636, args, this.env);
			return m60472(env, globals);
		}
		
		public Flowable m60472(Environment env, Globals globals)
		{
			// The matchers inspect only the head of the bound value.
			Sexp xagent = env.lookupVariable(XPAT.m55636).getHead();
			Flowable tmpx = null;
			Frame cframe = PairFrame.nil;
			// The first non-empty match wins, and each attempt starts from the empty frame
			// PairFrame.nil.
			if ((tmpx = m60476(xagent, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpx.getHead());
				// Builds argument lists by chaining cross with Compound.consFunc down to
				// Compound.nil, passes the captured XPAT.z155649 to the innermost call, and
				// applies the function bound to XPAT.z155659 to the result.
				return (env.lookupVariable(XPAT.z155659).apply(env.lookupVariable(XPAT.m55660).apply(env.lookupVariable(XPAT.z155661).apply(env.lookupVariable(XPAT.z155649).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, XPATX.z126001.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(XPAT.m55662).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals));
			}
			else if ((tmpx = m60478(xagent, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpx.getHead());
				// Uses the same construction for the no-operand form, with Globals.FALSE as the
				// first outer argument.
				return (env.lookupVariable(XPAT.m55666).apply(Globals.FALSE.cross((InternalFunction) Compound.consFunc, env.lookupVariable(XPAT.z155667).apply(env.lookupVariable(XPAT.m55668).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, XPATX.z126001.cross((InternalFunction) Compound.consFunc, env.lookupVariable(XPAT.z155669).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(XPAT.m55640).apply(XPATX.m4976.cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals));
			}
			else if ((tmpx = z160479(xagent, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpx.getHead());
				// The fallback captures no bindings, so the result is the empty list.
				return Compound.nil;
			}
			// Reached only if the fallback also returns the empty stream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Matches any expression by returning the frame unchanged.
		/// </summary>
		public Flowable z160479(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m60478(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exp has functor XPAT.z155665 and no operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, XPAT.z155665)) != null)
				return z160477(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z160477(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable m60476(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds when exp has functor XPAT.z155657 and its operands pass z160475.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, XPAT.z155657)) != null)
				return z160475(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z160475(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one operand, which must also match m60474; zero or two operands
			// give the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return m60474(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m60474(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, XPAT.z155653)) != null)
				return z160473(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z160473(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For operands (a b), z155649 is bound to a and m55650 to b; one or three operands
			// give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(XPAT.z155649, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(XPAT.m55650, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
