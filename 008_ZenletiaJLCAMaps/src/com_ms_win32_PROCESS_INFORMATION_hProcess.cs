/// this "file" describes a fact read method for the data memerber "hProcess"of Class com_ms_win32_PROCESS_INFORMATION
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// A closure applied with one argument term. If the term has functor xxxx.m30 and two operands, it
/// evaluates m3426. Otherwise it falls back to a clause that yields Compound.nil.
/// </summary>
public class com_ms_win32_PROCESS_INFORMATION_hProcess : ClosureAtom {
	public com_ms_win32_PROCESS_INFORMATION_hProcess ( Environment env ) : base ( env ) {
	
	}
	
	/// <summary>
	/// The arguments are bound to the pattern variable xxxx.m8 in the captured environment. z13423
	/// then reads them from the resulting environment.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
		Environment matched = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env );
		return z13423 ( matched, globals );
	}
	
	/// <summary>
	/// The clauses are tried in order, and the first matcher not returning theEmptyStream decides
	/// the result. If both matchers fail, Globals.FALSE is returned.
	/// </summary>
	public Flowable z13423 ( Environment env, Globals globals ) {
		Sexp argument = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead ();
		Flowable frames;
		Frame emptyFrame = PairFrame.nil;
		if ( ( frames = z13425 ( argument, emptyFrame, env, globals ) ) != KStream.theEmptyStream ) {
			// The adjoined frame carries the bindings for xxxx.m26 and xxxx.z127 into m3426.
			env = env.adjoin ( (Frame)frames.getHead () );
			return m3426 ( env, globals );
		} else 
		if ( ( frames = m3428 ( argument, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
			env = env.adjoin ( (Frame)frames.getHead () );
			return Compound.nil;
		} else 
		return Globals.FALSE;
		
	}
	
	/// <summary>
	/// The fallback matcher accepts any term and binds no variables.
	/// </summary>
	public Flowable m3428 ( Sexp expr, Frame cframe, Environment env, Globals globals ) {
		return cframe;
	}
	
	/// <summary>
	/// z113 is applied to a one-element list holding the value of xxxx.m3396, and all of its
	/// solutions are forced before continuing. The result is then built in two steps. m32 receives
	/// a one-element list with the value bound to xxxx.m26. m16 then receives a pair made of m32's
	/// result and the constant xxxxx.z13427.
	/// </summary>
	public Flowable m3426 ( Environment env, Globals globals ) {
		env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3396 ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).forceAllSolutions ();
		return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross ( Compound.consFunc, (Flowable)Compound.nil ), null, globals ).cross ( Compound.consFunc, ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13427 ).cross ( Compound.consFunc, (Flowable)Compound.nil ) ), null, globals );
	}
	
	/// <summary>
	/// Returns theEmptyStream unless the term is headed by xxxx.m30. On success, only the operand
	/// list is passed on.
	/// </summary>
	public Flowable z13425 ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
		if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 ) ) != null )
			return m3424 ( ((Compound)exp).cdr, cframe, env, globals );
		else
			return KStream.theEmptyStream;
		
	}
	
	/// <summary>
	/// Requires exactly two operands, bound in order. For example, (m30 p h) binds xxxx.m26 to p
	/// and xxxx.z127 to h. One or three operands give theEmptyStream.
	/// </summary>
	public Flowable m3424 ( Compound exp, Frame cframe, Environment env, Globals globals ) {
		if ( exp.Length () == 2 ) {
			cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ) );
			exp = exp.cdr;
			return cframe;
		} else 
		return KStream.theEmptyStream;
		
	}
	
	
}
}
