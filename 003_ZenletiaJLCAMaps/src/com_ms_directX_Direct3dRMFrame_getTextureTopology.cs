/*
 * Implements a closure atom that pattern-matches its argument list and rewrites the matched
 * expression into a new term, built by calling functions looked up in the environment. apply binds
 * the arguments through the pattern m27814, then z130141 tries three clauses on the bound
 * expression in order: the z127835 form, the z127843 form, and a final clause that yields
 * Compound.nil. Each matcher returns either a Frame of bindings or KStream.theEmptyStream. A frame
 * is adjoined to the environment so that the term-building code can read the bound names back with
 * lookupVariable. The z127835 clause matches in two stages joined by flatmap and call, and its
 * result continues through ifinternalfunction into ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The class declares no fields; per-call state travels in the Environment, the Globals and the
	/// states array handed to continuations.
	/// </summary>
	public class com_ms_directX_Direct3dRMFrame_getTextureTopology:ClosureAtom
	{
		/// <summary>
		/// The env given here is the inherited field that apply later matches its arguments
		/// against.
		/// </summary>
		public com_ms_directX_Direct3dRMFrame_getTextureTopology(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = (Environment) null;
			// env here is the inherited closure environment, not a parameter; mmpat returns an
			// environment in which the pattern variable m27814 holds the matched arguments.
			environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814, args, env);
			return z130141(environment, globals);
		}
		
		public Flowable z130141(Environment env, Globals globals)
		{
			// The head of the value bound to m27814 is the expression every clause below is tested
			// against.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814).getHead();
			Flowable result = (Flowable) null;
			// Every clause starts matching from the empty frame, so bindings from a failed clause
			// never leak into the next one.
			Frame cframe = PairFrame.nil;
			// A match yields a stream of frames; getHead keeps only the first, so a later
			// alternative frame is never tried.
			if((result = m30146(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// The list (m27826, result of z129583 with no arguments) is built by consing onto
				// Compound.nil and passed to m29582. Each value is then flatmapped through an
				// ifinternalfunction that carries labels 28 and 27 and the adjoined env, whose
				// code is the matching case in ifmethod.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m29582).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129583).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).flatmap(new ifinternalfunction(28, 27, this, env, globals));
			}
			else {
				// Second clause, reached only when the z127835 form fails; it needs the functor
				// z127843 with exactly two arguments.
				if((result = z130149(expr, cframe, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame) result.getHead());
					// m27844 receives a four-element list: FALSE, z127845 of the no-argument
					// results of m27846 and z127847, the constant z129161, and m27848 of three
					// terms. The first two of those three terms are built the same way:
					// theexecuting is given the one-element compound (m27852) and the bound value,
					// z127831 in the first and m27832 in the second, wrapped by z127851 and placed
					// between m27886 and m27964 results. The third is m27818 of m7352.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27844).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127845).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27846).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127847).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z129161.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27848).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831)).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27964).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832)).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27964).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable) null, globals)))), (Flowable) null, globals);
				}
				else {
					// The last clause passes its frame through unchanged, so it matches whenever
					// m30150 returns something other than the empty stream.
					if((result = m30150(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin((Frame) result.getHead());
						// The adjoined env is not read again; this clause's result is the empty
						// list.
						return Compound.nil;
					}
					else {
						// Reached only if m30150 yields KStream.theEmptyStream.
						return Globals.FALSE;
					}
				}
			}
		}
		
		/// <summary>
		/// Matches any expression by returning the incoming frame unchanged; no bindings are added.
		/// </summary>
		public Flowable m30150(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matcher for the second clause: checks the functor, then hands its argument list to
		/// m30148.
		/// </summary>
		public Flowable z130149(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null on a mismatch; otherwise its result is
			// treated as a Compound whose cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127843)) != null) {
				return m30148(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly two arguments, for example (x y) gives z127831 = x and m27832 = y. A list
		/// of any other length, such as (x) or (x y z), fails with the empty stream.
		/// </summary>
		public Flowable m30148(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matcher for the first clause: the expression must carry the functor z127835, and its
		/// arguments go to z130145.
		/// </summary>
		public Flowable m30146(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127835)) != null) {
				return z130145(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with m30144, then continues with the rest of the list through
		/// call label 0. An empty argument list fails at once.
		/// </summary>
		public Flowable z130145(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil) {
				Flowable iterator = m30144(exp.car, cframe, env, globals);
				com_ms_directX_Direct3dRMFrame_getTextureTopology t = this;
				int step = 0;
				// The states array is the order call relies on: [0] the remaining arguments, [1]
				// env, [2] globals.
				object[] states = new object[3];
				states[0] = exp.cdr;
				states[1] = env;
				states[2] = globals;
				// flatmap passes each frame produced for the first argument into call, so the
				// bindings from both stages accumulate in one frame.
				return iterator.flatmap(new GenericInternalFunction(t, step, states));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second stage of the first clause, run from call with the frame from m30144 as cframe. It
		/// binds the two remaining arguments to z127831 and m27832 exactly as m30148 does. For
		/// example, (F (G a b) c d) with F as z127835 and G as m27830 ends with m27826 = a, z127827
		/// = b, z127831 = c and m27832 = d.
		/// </summary>
		public Flowable m30142(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the first argument of the z127835 form carries the functor m27830 before
		/// binding its two arguments.
		/// </summary>
		public Flowable m30144(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27830)) != null) {
				return z130143(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the pair to m27826 and z127827; a pair of the wrong length makes the whole first
		/// clause fail, and z130141 falls through to the second clause.
		/// </summary>
		public Flowable z130143(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127827, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation entry used by GenericInternalFunction; the label selects the resumed step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label) {
				
				case 0:
					// arg is the frame produced by the earlier match; the states array supplies
					// the remaining arguments, env and globals, in the order set in z130145.
					result = m30142((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				}
			// Any label other than 0 returns null.
			return result;
		}
		
		/// <summary>
		/// Holds the two branch bodies that the ifinternalfunction built in z130141 refers to by
		/// label. Both evaluate against the env in which the first clause's bindings were adjoined.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch(label) {
				
				// m27836 receives two terms: z127837 of m27838(m27826) with z129161, and m27840 of
				// two parallel terms for z127831 and m27832. Each of those terms is z129105 of
				// z130147, applied to m27818(z116211) and to z129147 of m27838(value) with
				// m27840(m5032).
				case 27:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z129161.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z116211.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
					break;
				
				// Same shape as label 27, with two differences: the first term uses
				// m27818(z126659) in place of m27838(m27826). The z127831 and m27832 values also
				// go straight from m27838 into z130147, without the z129147 and m5032 wrapping.
				case 28:
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z126659.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z129161.cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z116211.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z116211.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
					break;
				}
			// Any label other than 27 or 28 returns null.
			return result;
		}
	}
}
