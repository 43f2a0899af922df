/*
 * Matches argument expressions against expected shapes and checks guard tests for a closure,
 * producing streams of binding frames. Head checks on an expression pass its argument list to
 * methods that bind each argument in a Frame, or return the empty stream when the shape does not
 * fit. Guard methods evaluate a test in the environment joined with a candidate frame, then keep,
 * drop or expand that frame depending on the result. z175661 runs two calls for their effects,
 * then builds its result from variables bound during matching.
 */
namespace Zenletia.JLCA.Maps
{
	
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	
	
	using Zenletia.Kablok.Runtime.evaluator;
	
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	using Zenletia.Kablok.Runtime.utils;
	
	
	
	
	
	
	
	
	
	using Zenletia.Kablok.Runtime.matcher;
	
	public partial class com_ms_dxmedia_Statics_scale:ClosureAtom
	{
		/// <summary>
		/// Guard step. It keeps, drops or expands a candidate frame according to the test in
		/// m75678. An empty input stays empty without evaluating the test.
		/// </summary>
		public Flowable z175681(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable array = null;
				// The match frame is adjoined to env so that the test can see the variables bound
				// during matching.
				array = m75678(env.adjoin((Frame)matchresult), globals);
				// There are three outcomes. An empty result rejects the frame. A single non-FALSE
				// value keeps the original matchresult unchanged, and a single FALSE rejects it.
				// Any other stream is expanded by flatmap.
				if (array == KStream.theEmptyStream)
					array = KStream.theEmptyStream;
				else if (array.isSingletonStream())
					if (array != Globals.FALSE)
						array = matchresult;
					else
						array = KStream.theEmptyStream;
				else
				{
					Flowable values = array;
					com_ms_dxmedia_Statics_scale _Func = this;
					int index = 29;
					object[] n = new object[1];
					n[0] = matchresult;
					// flatmap applies GenericInternalFunction to each test value. It carries this
					// closure, index 29 and the captured matchresult.
					array = values.flatmap(new GenericInternalFunction(_Func, index, n));
				}
				return array;
			}
		}
		/// <summary>
		/// Applies the function bound to m66744 to two arguments joined with Compound.consFunc. The
		/// first is the value of m67124. The second is the result of calling z167177 with no
		/// arguments.
		/// </summary>
		public Flowable m75678(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m67124 to the whole expression and returns the extended frame as the match result.
		/// </summary>
		public Flowable z175679(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Continues only when wfeFunctorCheckExpression accepts exp for head m66778. The argument
		/// list (cdr) is then matched by z175675.
		/// </summary>
		public Flowable m75676(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z175675(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z175675(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For example, (f a b) binds z166775 to a and z166751
			// to b, while (f a) yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks exp against head z166783 and passes its arguments to m75672. A mismatch yields
		/// the empty stream.
		/// </summary>
		public Flowable z175673(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m75672(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument by binding it to m67124 and running the guard in z175667. The
		/// remaining arguments are handled per surviving frame.
		/// </summary>
		public Flowable m75672(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot match, so it yields the empty stream.
			if (exp != Compound.nil)
			{
				Flowable values = z175667(z175665(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_scale _Func = this;
				int index = 28;
				object[] n = new object[3];
				n[0] = exp.cdr;
				n[1] = env;
				n[2] = globals;
				// The rest of the list, env and globals are captured so that index 28 can continue
				// matching them against each frame that passed the guard.
				return values.flatmap(new GenericInternalFunction(_Func, index, n));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. It binds that argument to z167125 and filters the frame
		/// through the guard in z175671. Zero or two or more arguments yield the empty stream.
		/// </summary>
		public Flowable z175663(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z175671(z175669(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard pattern as z175681, but it tests with m75668 and expands multi-valued results
		/// through index 27.
		/// </summary>
		public Flowable z175671(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable array = null;
				array = m75668(env.adjoin((Frame)matchresult), globals);
				if (array == KStream.theEmptyStream)
					array = KStream.theEmptyStream;
				else if (array.isSingletonStream())
					if (array != Globals.FALSE)
						array = matchresult;
					else
						array = KStream.theEmptyStream;
				else
				{
					Flowable values = array;
					com_ms_dxmedia_Statics_scale _Func = this;
					int index = 27;
					object[] n = new object[1];
					n[0] = matchresult;
					array = values.flatmap(new GenericInternalFunction(_Func, index, n));
				}
				return array;
			}
		}
		/// <summary>
		/// Applies m66744 to the value of z167125 and to z166745 applied to the constant m67160.
		/// This is the test used by z175671.
		/// </summary>
		public Flowable m75668(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds z167125 to the expression and returns the frame.
		/// </summary>
		public Flowable z175669(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		/// <summary>
		/// Same guard pattern, testing with m75664 and expanding multi-valued results through index
		/// 26.
		/// </summary>
		public Flowable z175667(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable array = null;
				array = m75664(env.adjoin((Frame)matchresult), globals);
				if (array == KStream.theEmptyStream)
					array = KStream.theEmptyStream;
				else if (array.isSingletonStream())
					if (array != Globals.FALSE)
						array = matchresult;
					else
						array = KStream.theEmptyStream;
				else
				{
					Flowable values = array;
					com_ms_dxmedia_Statics_scale _Func = this;
					int index = 26;
					object[] n = new object[1];
					n[0] = matchresult;
					array = values.flatmap(new GenericInternalFunction(_Func, index, n));
				}
				return array;
			}
		}
		/// <summary>
		/// Same test as m75668, but applied to m67124 instead of z167125.
		/// </summary>
		public Flowable m75664(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds m67124 to the expression. Its frame feeds the guard in z175667.
		/// </summary>
		public Flowable z175665(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		/// <summary>
		/// Builds the closure's result from the bindings m67124, z167125, z166775 and z166817,
		/// which must already be in env.
		/// </summary>
		public Flowable z175661(Environment env, Globals globals)
		{
			// Both calls are forced with forceAllSolutions so their streams are fully evaluated
			// before the result is built. Their values are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m66766 to two arguments. The first starts from m66732 applied to z166821().
			// z166731 is then applied three times in turn, with the constants m66822, z166823 and
			// m75662. The second is m66768 applied to z166795 of m67124 and z166795 of z167125.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75662.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Checks exp against head m66754 and passes its argument list to z175659. Otherwise it
		/// yields the empty stream.
		/// </summary>
		public Flowable m75660(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z175659(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
