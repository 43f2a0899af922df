/*
 * Acts as a callable closure that matches its argument, bound under xxxx.m55636, against three
 * pattern clauses in order. It evaluates the body of the first clause whose matcher yields a
 * non-empty stream, after adjoining that stream's first frame to the environment. Matchers check a
 * term's functor with WfeHelper.wfeFunctorCheckExpression, then walk its argument list, adding one
 * Binding to the Frame for each pattern variable. A mismatch returns KStream.theEmptyStream.
 * Nested arguments are matched through flatmap, which re-enters this object through call with a
 * label and saved state. If no clause matches, Globals.FALSE is returned.
 */
using System ;

using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.matcher ;
using Zenletia.JLCA ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment ;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx ;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx ;
namespace Zenletia.JLCA.Maps 
{
public class com_ms_directX_IDirectDrawBitmap_filename:ClosureAtom
{
	public com_ms_directX_IDirectDrawBitmap_filename(Environment env):base(env){}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{Environment  env=null;
	env = MUtils.mmpat(xxxx.m55636,args,this.env);
	return m60606(env,globals);}
	public Flowable m60606(Environment env,Globals globals)
	{Sexp  term=env.lookupVariable(xxxx.m55636).getHead();
	Flowable  stream;
	Frame  cframe=PairFrame.nil;
	if( (stream=z160611(term,cframe,env,globals))!=KStream.theEmptyStream )
	{
	env=env.adjoin(stream.getHead());
	// For the z155657 form, calls z155659 with two arguments: m55660 applied to (z155661 of the
	// z155649 binding, xxxxx.m36088), and m55662 applied to (z155661 of the m55654 binding).
	return env.lookupVariable(xxxx.z155659).apply(env.lookupVariable(xxxx.m55660).apply(env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155649).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)xxxxx.m36088).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55662).apply(env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.m55654).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
	}

/* Evaluating Clauses */
	else if( (stream=z160613(term,cframe,env,globals))!=KStream.theEmptyStream )
	{
	env=env.adjoin(stream.getHead());
	// For the z155665 form, calls m55666 with five arguments: Globals.FALSE; z155667 of m55668();
	// xxxxx.m36088; z155669 of m55670(z155671(), m55672 of MUtils.theexecuting on a one-element
	// z155673 compound and the m55654 binding, m55640(xxxxx.m2582)); and m55640(xxxxx.m7352).
	return env.lookupVariable(xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(xxxx.z155667).apply(env.lookupVariable(xxxx.m55668).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)xxxxx.m36088).cross(Compound.consFunc,env.lookupVariable(xxxx.z155669).apply(env.lookupVariable(xxxx.m55670).apply(env.lookupVariable(xxxx.z155671).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55672).apply(MUtils.theexecuting(new Compound(xxxx.z155673,Compound.nil),env.lookupVariable(xxxx.m55654)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55640).apply(((Sexp)xxxxx.m2582).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m55640).apply(((Sexp)xxxxx.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
	}

/* Evaluating Clauses */
	else if( (stream=m60614(term,cframe,env,globals))!=KStream.theEmptyStream )
	{
	env=env.adjoin(stream.getHead());
	return Compound.nil;
	}

/* other-wise */
	else
		return Globals.FALSE;
	}
	/// <summary>
	/// Returns its frame as given, without reading expr.
	/// </summary>
	public Flowable m60614(Sexp expr,Frame cframe,Environment env,Globals globals){
		  return cframe;}
	/// <summary>
	/// Matches a z155665 term with exactly one argument, which m60612 binds to m55654; for example,
	/// z155665(c) gives a frame with m55654=c.
	/// </summary>
	public Flowable z160613(Sexp exp,Frame cframe,Environment env,Globals globals)
	{if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z155665))!=null )
	return m60612(((Compound)exp).cdr,cframe,env,globals);

	return KStream.theEmptyStream;}
	public Flowable m60612(Compound exp,Frame cframe,Environment env,Globals globals){
		// Rejects both an empty argument list and one with two or more elements.
		if( exp!=Compound.nil && exp.cdr==Compound.nil )
		{
				cframe=cframe.addBinding(new Binding(xxxx.m55654,(Flowable) exp.car));
				return cframe;
		}

		return KStream.theEmptyStream;}
	/// <summary>
	/// Matches terms shaped z155657(z155653(a, b), c), giving a frame that binds z155649=a,
	/// m55650=b and m55654=c.
	/// </summary>
	public Flowable z160611(Sexp exp,Frame cframe,Environment env,Globals globals)
	{if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z155657))!=null )
	return m60610(((Compound)exp).cdr,cframe,env,globals);

	return KStream.theEmptyStream;}
	public Flowable m60610(Compound exp,Frame cframe,Environment env,Globals globals){
		if( exp!=Compound.nil )
		{
				// Matches the first argument against z155653. flatmap then hands each resulting
				// frame to call with label 0 and state {remaining arguments, env, globals}, so
				// z160607 extends that frame with the next argument.
				return z160609(exp.car,cframe,env,globals).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
		}

		return KStream.theEmptyStream;}
	public Flowable z160607(Compound exp,Frame cframe,Environment env,Globals globals){
		// Requires exactly one argument after the z155653 term, so z155657(z155653(a, b)) with no
		// further argument, or with extra arguments, fails here.
		if( exp!=Compound.nil && exp.cdr==Compound.nil )
		{
				cframe=cframe.addBinding(new Binding(xxxx.m55654,(Flowable) exp.car));
				return cframe;
		}

		return KStream.theEmptyStream;}
	public Flowable z160609(Sexp exp,Frame cframe,Environment env,Globals globals)
	{if( (exp=WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z155653))!=null )
	return m60608(((Compound)exp).cdr,cframe,env,globals);

	return KStream.theEmptyStream;}
	public Flowable m60608(Compound exp,Frame cframe,Environment env,Globals globals){
		// Requires exactly two arguments, bound in order to z155649 and m55650.
		if( exp.Length()==2 )
		{
				cframe=cframe.addBinding(new Binding(xxxx.z155649,(Flowable) exp.car));
				exp=(Compound) exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.m55650,(Flowable) exp.car));
				exp=(Compound) exp.cdr;
				return cframe;
		}

		return KStream.theEmptyStream;}
	/// <summary>
	/// Continuation entry for flatmap: arg is the frame built so far and state is the array built
	/// in m60610. Labels other than 0 return null.
	/// </summary>
	public override Flowable call(int label,Object[] state,Sexp arg){
		Flowable value=null;
		switch(label){
		case 0:
			value=(Flowable)z160607((Compound) state[0],(Frame)arg,(Environment) state[1],(Globals) state[2]);
		break;
		default:break;}
		return value;
	}

}
}
