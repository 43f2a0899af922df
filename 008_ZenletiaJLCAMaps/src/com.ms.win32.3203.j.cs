/*
 * Two closure atoms, each taking its arguments, binding them under m8 with MUtils.mmpat and
 * matching the head of that binding against a pattern whose functor is m232. On a match, the
 * captured parts are bound in a frame, that frame is adjoined to the environment, and a body first
 * forces a call to z113 and then returns a nested call built from looked-up closures. When the
 * pattern fails, a fallback clause that accepts its frame unchanged makes the result Compound.nil.
 * Globals.FALSE is returned only if both tests yield KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose pattern is m232 applied to exactly one argument, which is bound as z127.
	/// </summary>
	public class com_ms_win32_PAPCFUNC_PAPCFUNC : ClosureAtom
	{
		public com_ms_win32_PAPCFUNC_PAPCFUNC(Environment env):base(env){}
		/// <summary>
		/// MUtils.mmpat produces the environment in which the argument list is bound to m8, and
		/// every later lookup in this class uses that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z11923( matchEnv , globals );
		}
		/// <summary>
		/// Tries the m232 clause first and the catch-all second. The Frame returned by the chosen
		/// matcher is adjoined to env before the body runs, so the body can look up the captured
		/// names.
		/// </summary>
		public Flowable z11923(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if((match = z11925(head, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return m1926( env , globals );
			}else if((match = m1928(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the frame it was given, so no bindings
		/// are added.
		/// </summary>
		public Flowable m1928(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m1926(Environment env, Globals globals)
		{
			// The result of z113 applied to the list holding m1902's value is discarded. It is
			// forced here, as a separate statement, so its effects happen before the return
			// expression below is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1902).cross(Compound.consFunc ,Compound.nil),null, globals).forceAllSolutions();
			// The cross(Compound.consFunc, …) chains build argument lists. Read outside in, the
			// result is m234(z1235(m16(z117(m18()), z11927), m236(m16(m234(z1235(m16(z117(m18()),
			// z11903), m236())), z11917)))). Here m18() and m236() are calls with an empty list,
			// and z11927, z11903 and z11917 are constants rather than lookups.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11927.cross(Compound.consFunc ,Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11903.cross(Compound.consFunc ,Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)),null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917.cross(Compound.consFunc ,Compound.nil)),null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals).cross(Compound.consFunc, Compound.nil),null, globals);
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression gives null when exp is not headed by m232. Otherwise
		/// only the argument list (cdr) goes on to m1924.
		/// </summary>
		public Flowable z11925(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null )
				return m1924(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m1924(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This accepts exactly one argument. An empty list or a list of two or more fails with
			// KStream.theEmptyStream.
			if(exp !=  Compound.nil &&  exp.cdr ==  Compound.nil ){
				cframe = cframe.addBinding(new  Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127 ,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure whose pattern is m232(m30(A, B), C). It binds m26 to A, z127 to B and z11913 to C,
	/// then returns z1235(m16(m32(m26), m1940), m236(m32(z11913))).
	/// </summary>
	public class com_ms_win32_PAPCFUNC_papcfunc : ClosureAtom
	{
		public com_ms_win32_PAPCFUNC_papcfunc(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z11933( matchEnv , globals );
		}
		public Flowable z11933(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// The m232 match here goes through a flatmap, so match is a stream, and its head is
			// the first Frame that matched.
			if((match = m1938(head, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return z11939( env , globals );
			}else if((match = z11941(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		public Flowable z11941(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z11939(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m1902).cross(Compound.consFunc ,Compound.nil),null, globals).forceAllSolutions();
			// Only m26 and z11913 are read from the match. m1940 is a constant from the constants
			// class, not a variable lookup.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc ,Compound.nil),null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1940.cross(Compound.consFunc ,Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross(Compound.consFunc ,Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals);
		}
		/// <summary>
		/// Returns KStream.theEmptyStream unless the head's functor is m232. Its arguments are then
		/// matched position by position, starting with z11937.
		/// </summary>
		public Flowable m1938(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null )
				return z11937(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z11937(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is matched against the m30 sub-pattern. Each resulting frame is
			// passed into call with label 0, and the captured state array (the remaining
			// arguments, env, globals) lets m1934 go on matching from that frame.
			if(exp !=  Compound.nil )
				return m1936(exp.car, cframe, env, globals).flatmap(	(InternalFunction) new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}) );
			return KStream.theEmptyStream;
		}
		public Flowable m1934(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail left after the m30 argument must hold exactly one element. For example,
			// m232(m30(a, b), c) reaches here with the list (c), which binds z11913 to c, while
			// (c, d) fails.
			if(exp !=  Compound.nil &&  exp.cdr ==  Compound.nil ){
				cframe = cframe.addBinding(new  Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913 ,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m1936(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null )
				return z11935(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The m30 compound must have exactly two arguments. The first is bound to m26 and the
		/// second to z127, in that order, on the frame passed in.
		/// </summary>
		public Flowable z11935(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new  Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new  Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127 ,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the flatmap in z11937. Label 0 unpacks state as {remaining
		/// arguments, env, globals} and passes arg as the frame. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnvalue = null;
			switch(label){
				case 0:
			returnvalue = m1934((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
			break;
			}
			return returnvalue;
		}
	}
}
