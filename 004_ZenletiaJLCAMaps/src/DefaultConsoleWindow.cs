/*
 * Two closures that each bind their call's argument list under m750 with MUtils.mmpat and dispatch
 * on the head of that binding. Each tries three patterns in a fixed order: a z1783 form whose
 * first argument is an m780 form, then an m786 form, then a pattern that accepts anything. The
 * first two apply the closure found under z1769 or z1787 with no arguments, on top of the match's
 * bindings, and the third returns Compound.nil. The z1783 match is split across a flatmap that
 * reenters the class through call with label 0 to match the arguments after the first.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;



namespace Zenletia.JLCA.Maps
{

/// <summary>
/// Its z1783 pattern takes three arguments: an m780 form of two values, then two more values.
/// </summary>
public class com_ms_io_console_DefaultConsoleWindow_keyDown:ClosureAtom {
  public   com_ms_io_console_DefaultConsoleWindow_keyDown(Environment env) : base(env)
  {
  }

	/// <summary>
	/// The environment built from args and the captured this.env is passed on, so match bindings
	/// are adjoined on top of it; exp is not used.
	/// </summary>
	public  override Flowable apply(Compound args,Flowable exp,Globals globals) {
	Environment env=null;
	
 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750,args,this.env);
   return   m952(env,globals);;
}
/// <summary>
/// Commits to the first pattern whose result is not KStream.theEmptyStream and adjoins only the
/// head frame of that result. Globals.FALSE is returned only when all three patterns fail.
/// </summary>
public  Flowable  m952(Environment env,Globals globals)  {  Sexp expr_m;
// Example: for a z1783 form with arguments (an m780 form of a and b, c, d), the adjoined frame
// binds m776=a, z1777=b, m794=c and z1795=d, and then z1769 is applied.
expr_m=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750).getHead();Flowable k_m;Frame cframe_m=PairFrame.nil;if((k_m= z1957( expr_m, cframe_m ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1769).apply(Compound.nil,null,globals); }
else if((k_m= z1959( expr_m, cframe_m ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1787).apply(Compound.nil,null,globals); }
else if((k_m= m960( expr_m, PairFrame.nil ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return  Compound.nil; }
   // Fallback pattern: returns the frame it was given, so any expression matches and gains no
   // bindings.
   return  (Globals.FALSE); }public Flowable  m960(Sexp expr,Frame cframe,Environment env,Globals globals){ 
       
       return  cframe; 
   
}
/// <summary>
/// WfeHelper.wfeFunctorCheckExpression yields null unless the functor is m786; on a match, the
/// arguments after the functor go to m958.
/// </summary>
public Flowable  z1959(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m786))!=null){ return  m958(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Requires exactly two arguments, bound to m794 and z1795; any other count gives the empty stream,
/// and the m786 branch is skipped.
/// </summary>
public Flowable  m958(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp.Length() ==2){ 
                
                   // The labelled loop body runs once: it steps to the second argument, binds it
                   // and breaks. The Length check guarantees that element exists.
                   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m794,((Flowable)(exp.car))));l1:for(;;){exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1795,((Flowable)(exp.car))));
                   break;}exp=exp.cdr;
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}	
/// <summary>
/// Matches the z1783 functor and hands its argument list to m956.
/// </summary>
public Flowable  z1957(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1783))!=null){ return  m956(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Needs at least one argument; the first must itself be an m780 form, matched by z1955, and the
/// rest are matched later inside the flatmap.
/// </summary>
public Flowable  m956(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp!=Compound.nil){
                
                   // be careful with side effects
                   Flowable exprs_r=z1955(exp.car,cframe,env,globals);
                   // Each frame from the first argument's match becomes the arg of call with label
                   // 0. The remaining arguments, env and globals are packed in that order into the
                   // state array that call unpacks.
                   return exprs_r.flatmap(new GenericInternalFunction((DelayedCallInterface)(this),(int)0,new object[]{((Sexp) exp.cdr),
				((object) env),
				((object) globals)}
   ));  }
                return  (KStream.theEmptyStream)
   ;
}	
/// <summary>
/// Second half of the z1783 match: binds the two values after the m780 form to m794 and z1795, on
/// top of the frame from m954. Any other count yields the empty stream.
/// </summary>
public Flowable  z1953(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp.Length() ==2){ 
                
                   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m794,((Flowable)(exp.car))));l1:for(;;){exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1795,((Flowable)(exp.car))));
                   break;}exp=exp.cdr;
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Matches the m780 functor of the first z1783 argument.
/// </summary>
public Flowable  z1955(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m780))!=null){ return  m954(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Binds the m780 form's two arguments to m776 and z1777, using the same run-once loop as m958; it
/// rejects any other count.
/// </summary>
public Flowable  m954(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp.Length() ==2){ 
                
                   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m776,((Flowable)(exp.car))));l1:for(;;){exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1777,((Flowable)(exp.car))));
                   break;}exp=exp.cdr;
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}			
   /// <summary>
   /// Continuation target for the flatmap in m956. Label 0 resumes matching with z1953, and any
   /// other label leaves output null.
   /// </summary>
   public  override Flowable call(int label,object[] state,Sexp arg){ 
     Flowable output=null;
              int __func__=label;
        switch(__func__){
                case (0):
                    output= z1953( ((Compound)state[0]),(Frame)arg,
	((Environment) state[1]),
	((Globals) state[2]));						   
                   break;}
                   
                   return (output);
     
   }
  		  
		   }
		   
/// <summary>
/// Same three-way dispatch as keyDown, but its m786 pattern takes one argument. Its z1783 pattern
/// takes an m780 form and one value bound to z1827.
/// </summary>
public class com_ms_io_console_DefaultConsoleWindow_printHelp:ClosureAtom {
  public   com_ms_io_console_DefaultConsoleWindow_printHelp(Environment env) : base(env)
  {
  }

	/// <summary>
	/// Builds the environment as keyDown.apply does and leaves exp unused.
	/// </summary>
	public  override Flowable apply(Compound args,Flowable exp,Globals globals) {
	Environment env=null;
	
 env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750,args,this.env);
   return   z1965(env,globals);;
}
public  Flowable  z1965(Environment env,Globals globals)  {  Sexp expr_m;
// Example: for a z1783 form with arguments (an m780 form of a and b, c), the frame binds m776=a,
// z1777=b and z1827=c, and then z1769 is applied. An m786 form with the single argument c binds
// z1827=c, and z1787 is applied instead.
expr_m=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m750).getHead();Flowable k_m;Frame cframe_m=PairFrame.nil;if((k_m= m970( expr_m, cframe_m ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1769).apply(Compound.nil,null,globals); }
else if((k_m= m972( expr_m, cframe_m ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1787).apply(Compound.nil,null,globals); }
else if((k_m= z1973( expr_m, PairFrame.nil ,env, globals
) )!= KStream.theEmptyStream){ env=env.adjoin(((Frame)(k_m.getHead()))); return  Compound.nil; }
   // Catch-all tried last; it matches anything and adds nothing, so Compound.nil is returned
   // rather than Globals.FALSE.
   return  (Globals.FALSE); }public Flowable  z1973(Sexp expr,Frame cframe,Environment env,Globals globals){ 
        
        return  cframe; 
    
}
public Flowable  m972(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m786))!=null){ return  z1971(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// The two tests together require exactly one argument: (c) binds z1827=c, while () or (c d) give
/// the empty stream.
/// </summary>
public Flowable  z1971(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp!=Compound.nil&&exp.cdr==Compound.nil){
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1827,((Flowable)(exp.car))));
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}
public Flowable  m970(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1783))!=null){ return  z1969(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// As in m956, the first argument must be an m780 form, and the remaining arguments are matched
/// through call with label 0.
/// </summary>
public Flowable  z1969(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp!=Compound.nil){
                
                   // be careful with side effects
                   Flowable exprs_r=m968(exp.car,cframe,env,globals);
                   return exprs_r.flatmap(new GenericInternalFunction((DelayedCallInterface)(this),(int)0,new object[]{((Sexp) exp.cdr),
				((object) env),
				((object) globals)}
   ));  }
                return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Reached only from call: exactly one value must follow the m780 form, and it is bound to z1827 on
/// top of the frame from z1967.
/// </summary>
public Flowable  m966(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp!=Compound.nil&&exp.cdr==Compound.nil){
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1827,((Flowable)(exp.car))));
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}	
public Flowable  m968(Sexp exp,Frame cframe,Environment env,Globals globals){ 
       if((exp= WfeHelper.wfeFunctorCheckExpression( exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m780))!=null){ return  z1967(((Compound)exp).cdr,cframe,env,globals); }
       return  (KStream.theEmptyStream)
   ;
}
/// <summary>
/// Binds the m780 form's two arguments to m776 and z1777 with the same run-once loop; any other
/// count yields the empty stream.
/// </summary>
public Flowable  z1967(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp.Length() ==2){ 
                
                   cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.m776,((Flowable)(exp.car))));l1:for(;;){exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_jp_dpotpmf00_nmtq.xxxx.z1777,((Flowable)(exp.car))));
                   break;}exp=exp.cdr;
                   return  cframe;  }
                return  (KStream.theEmptyStream)
   ;
}			
   /// <summary>
   /// Label 0 resumes the z1783 match with m966, using the frame from z1967 and the state layout
   /// built in z1969.
   /// </summary>
   public  override Flowable call(int label,object[] state,Sexp arg){ 
     Flowable output=null;
              int __func__=label;
        switch(__func__){
                case (0):
                    output= m966( ((Compound)state[0]),(Frame)arg,
	((Environment) state[1]),
	((Globals) state[2]));						   
                   break;}
                   
                   return (output);
     
   }
  		  
		   }
		   
		  
		   	   		         	   				      			  
   				    
}
