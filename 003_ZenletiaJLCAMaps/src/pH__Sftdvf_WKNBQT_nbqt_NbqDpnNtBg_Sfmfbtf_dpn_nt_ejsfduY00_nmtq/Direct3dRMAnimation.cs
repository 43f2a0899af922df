/*
 * Binds the call arguments to a pattern, then picks one of two cases from the head of the bound
 * value. apply matches args against the pattern m27814 into a new environment and passes it to
 * m27816. m27816 reads m27814 back from that environment, takes its head, and tests it with
 * z127817 and then z127819. The first result that is not KStream.theEmptyStream has its head added
 * to the environment as a frame. The first case then calls the function bound to m27818, the
 * second returns Compound.nil, and if neither matches the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq
{
	public partial class xxxxx
	{
	}
}
namespace Zenletia.JLCA.Maps
{

public class com_ms_directX_Direct3dRMAnimation : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    /// <summary>
    /// The environment given here goes to ClosureAtom, and apply later reads it through the
    /// inherited env.
    /// </summary>
    public com_ms_directX_Direct3dRMAnimation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.evaluator.environments.Environment Env;
	
	// Here env is the member inherited from ClosureAtom, not a parameter, and the exp argument is
	// never read.
	Env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814, args, env);
	return m27816(Env, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m27816(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				       Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
	
	head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814).getHead();
	{
	    object FE_B1;
	    // FE_B1 keeps the incoming environment, so both case tests see it even though env is
	    // reassigned in a branch.
	    FE_B1 = env;
	    {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
		// Both case tests start from the empty PairFrame.nil frame.
		frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((match = z127817(head, frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)FE_B1, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
		    // The argument list comes from crossing z127119 with consFunc and Compound.nil, and
		    // null is passed as exp.
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z127119).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		else if ((match = z127819(head, frame, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)FE_B1, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
		    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	    }
	}
    }

    /// <summary>
    /// Returns the given frame unchanged without reading expr, env or globals, so the match result
    /// is whatever frame the caller passed, here PairFrame.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z127819(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	return cframe;
    }

    /// <summary>
    /// Like z127819, it returns cframe as given and ignores its other parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z127817(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	return cframe;
    }
}

}
