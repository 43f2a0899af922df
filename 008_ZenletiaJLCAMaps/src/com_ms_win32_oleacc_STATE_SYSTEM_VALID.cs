/*
 * Matches its arguments against a pattern, then dispatches on the head of the matched value. When
 * that head is an m18176 form with two operands, z124187 and m24186 put those operands in a new
 * frame. That frame is adjoined to the environment, and m24188 then calls a chain of
 * environment-held functions, returning the last call's result. Otherwise m24190 is tried,
 * yielding Compound.nil, with Globals.FALSE as the last resort.
 */
namespace Zenletia.JLCA.Maps {

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

public class com_ms_win32_oleacc_STATE_SYSTEM_VALID: ClosureAtom {


	
	public com_ms_win32_oleacc_STATE_SYSTEM_VALID(Environment env) : 
		base(env) {
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment newEnv = null;
		newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env); 
		return z124185(newEnv, globals);
   }

	public Flowable z124185(Environment env, Globals globals) {
		// Only the head of the value bound to z118155 is matched; anything after it is not looked
		// at in this method.
		Sexp vType = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable retVal = null;
		Frame cframes = PairFrame.nil;
		// A two-operand m18176 form goes to m24188; any other head reaches m24190 with an empty
		// PairFrame.
		if ((retVal = z124187(vType, cframes, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)retVal.getHead());
			return m24188(env, globals); 
		} else if ((retVal = m24190(vType, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)retVal.getHead());
			return Compound.nil; 
		} else return Globals.FALSE;
	}

	public Flowable m24190(Sexp expr, Frame cframe, Environment env, Globals globals) =>
		cframe;

	public Flowable m24188(Environment env, Globals globals) {
		// Each forced call runs to completion and its result is ignored, so the first two
		// statements act only through what those functions do.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// Passes the value of m18172, which m24186 bound to the first operand of the matched form.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(
					Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
					((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z124189).cross(Compound.consFunc,Compound.nil)), null, globals);
	}

	public Flowable z124187(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			return m24186(((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}

	public Flowable m24186(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Requires exactly two operands: for (f x y) headed by m18176, m18172 is bound to x and
		// z118173 to y; any other count returns KStream.theEmptyStream.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}

} // end of class
} // end of namespace
