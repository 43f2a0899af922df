/*
 * Acts as a callable closure that reads its argument under xxxx.m55636 and tries pattern clauses
 * in order. The first clause whose matcher returns a stream other than KStream.theEmptyStream has
 * that stream's first frame adjoined to the environment, and then its body is evaluated. If no
 * clause matches, the result is Globals.FALSE.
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
public class com_ms_directX_IDirectDrawBitmap:ClosureAtom
{
	public com_ms_directX_IDirectDrawBitmap(Environment env):base(env){}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{Environment  env=null;
	// MUtils.mmpat over args gives the environment that m60598 reads the m55636 binding from.
	env = MUtils.mmpat(xxxx.m55636,args,this.env);
	return m60598(env,globals);}
	public Flowable m60598(Environment env,Globals globals)
	{Sexp  term=env.lookupVariable(xxxx.m55636).getHead();
	Flowable  stream;
	Frame  cframe=PairFrame.nil;
	if( (stream=z160599(term,PairFrame.nil,env,globals))!=KStream.theEmptyStream )
	{
	env=env.adjoin(stream.getHead());
	// Calls the function bound to m55640 with a list holding only xxxxx.m60600, consed onto
	// Compound.nil.
	return env.lookupVariable(xxxx.m55640).apply(((Sexp)xxxxx.m60600).cross(Compound.consFunc,Compound.nil),null,globals);
	}

/* Evaluating Clauses */
	else if( (stream=z160601(term,PairFrame.nil,env,globals))!=KStream.theEmptyStream )
	{
	env=env.adjoin(stream.getHead());
	// The second clause yields the empty list.
	return Compound.nil;
	}

/* other-wise */
	else
		return Globals.FALSE;
	}
	/// <summary>
	/// Both matchers return the frame they are given without reading expr.
	/// </summary>
	public Flowable z160601(Sexp expr,Frame cframe,Environment env,Globals globals){
		  return cframe;}
	public Flowable z160599(Sexp expr,Frame cframe,Environment env,Globals globals){
		  return cframe;}
}
}
