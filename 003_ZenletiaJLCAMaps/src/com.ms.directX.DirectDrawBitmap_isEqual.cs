/*
 * Rewrites one expression by matching it against three shapes in order and building a result from
 * the first that fits. apply binds the incoming argument list into an environment. z136149 then
 * takes the head of that binding and tries the matchers m36154, z136157 and m36158 in that order.
 * Each matcher returns either KStream.theEmptyStream or a Frame of bindings. The winning frame is
 * adjoined to the environment so the result builder can read the matched parts back with
 * lookupVariable.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	
	public class com_ms_directX_DirectDrawBitmap_isEqual : ClosureAtom
	{
		
		public com_ms_directX_DirectDrawBitmap_isEqual(Environment  env):
			base(env){}
		
		/// <summary>
		/// Entry point for the closure: the args are matched by MUtils.mmpat, and dispatch runs
		/// against the environment it returns rather than the closure's own env.
		/// </summary>
		public override Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
		{
			{
				Environment _env = null;
				
				_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
				return z136149(_env,globals);
			}
		}
		
		public  Flowable  z136149(Environment  env, Globals  globals)
		{
			// The expression to dispatch on is the head of whatever mmpat bound under key m33076.
			Sexp  expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable  match = null;
			// Matching starts from an empty frame, so a successful matcher returns a frame holding
			// only the bindings it made itself.
			Frame  frame = PairFrame.nil;
			
			// Accepts (z133097 (m33092 A B) C), binding A to m33088, B to z133089 and C to
			// z133227.
			if((match = m36154(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the match result is cast to Frame and adjoined, which makes the
				// matched parts visible to the lookups below.
				env=env.adjoin((Frame) match.getHead());
				// Builds m33098 with two arguments. The first is z133099 applied to m33100 of the
				// m33088 value and the constant z126029. The second is z133101 of z133147, applied
				// to m33080 of constant z136155 and to m33100 of the z133227 value. Each
				// cross(Compound.consFunc, ...) chains a value onto the argument list handed to
				// apply.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126029.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136155.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else if((match = z136157(expression, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only for (m33104 C) with exactly one argument, which z136157 binds to
				// z133227.
				env=env.adjoin((Frame) match.getHead());
				// Calls z133105 with five arguments: Globals.TRUE, then m33106 of the
				// zero-argument calls z133107 and m33108, then constant z126029, then a z133109
				// wrapper around m33110, then z133245(). The m33110 call gets three arguments:
				// z133111(), m33112 over theexecuting of z133113 and the z133227 value, and m33080
				// of z136155.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(Globals.TRUE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126029.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136155.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil))))), (Flowable) null, globals);
			}
			else if((match = m36158(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m36158 adds no bindings, so this adjoins the same empty frame.
				env=env.adjoin((Frame) match.getHead());
				// Fallback for any expression that neither of the earlier shapes accepts.
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Performs no checks on expr and returns the frame it was given unchanged.
		/// </summary>
		public  Flowable  m36158(Sexp  expr, Frame  cframe, Environment  env, Globals  globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Checks that the functor is m33104, then hands the argument list to m36156.
		/// </summary>
		public  Flowable  z136157(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
			{
				return m36156(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable  m36156(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// The negated test passes only for a list of exactly one element. For example, (x)
			// passes, while () and (x y) yield the empty stream.
			if(! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First matcher: checks that the functor is z133097, then matches the argument list with
		/// z136153.
		/// </summary>
		public  Flowable  m36154(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
			{
				return z136153(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable  z136153(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if(exp != Compound.nil)
			{
				// The first argument must match m36152. flatmap feeds the resulting frame into
				// call with label 0, and the state array carries the remaining arguments, env and
				// globals in the order call unpacks them.
				return m36152(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-element rule as m36156, applied here to the arguments left after the first one;
		/// the element is bound to z133227.
		/// </summary>
		public  Flowable  m36150(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if(! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the functor is m33092, then requires exactly two arguments via z136151.
		/// </summary>
		public  Flowable  m36152(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
			{
				return z136151(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public  Flowable  z136151(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
		{
			// For (m33092 a b) this binds a to m33088 and b to z133089. Any other argument count
			// yields the empty stream.
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable) exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher used by GenericInternalFunction. Only label 0 is handled, and
		/// any other label returns null.
		/// </summary>
		public override Flowable  call(int label, System.Object[] state, Sexp  arg)
		{
			Flowable  t_v1 = null;
			
			switch(label)
			{
				
				case 0: 
					// arg is the frame produced by m36152, so the bindings from the first argument
					// are extended rather than replaced.
					t_v1 = this.m36150((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				}
			
			return t_v1;
		}
	}
}
