using System;
using System.IO;
using Serial;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.WindowsCE.Forms;
using Telnorel.EnhancedControls;
namespace Telnorel {
public partial class b4p {
private String __stampao_stampa40()
{String riga="",intestazione="",qta="",descr="",crlf="",totale="",prezzo="",barcode="",etichetta2="",copia="",indice="",contatore="",risposta="",separatore="",etichetta="";
// When err__stampao_stampa40 is set, this is a re-entry from the catch block: the locals come back
// from localVars in reverse order of how they were saved. With the flag at 1, the communication
// error handler runs and the print is not resumed.
Double limiteSep=0D,contSep=0D,numCopie=0D,contCopia=0D,ultimaRiga=0D,contRiga=0D,righeVuote=0D,contVuote=0D;int stato=0;try{if (err__stampao_stampa40>0) {etichetta=localVars[14];
separatore=localVars[13];
risposta=localVars[12];
contatore=localVars[11];
indice=localVars[10];
copia=localVars[9];
etichetta2=localVars[8];
barcode=localVars[7];
prezzo=localVars[6];
totale=localVars[5];
crlf=localVars[4];
descr=localVars[3];
qta=localVars[2];
intestazione=localVars[1];
riga=localVars[0];
 if (err__stampao_stampa40==1) {err__stampao_stampa40=0;
return __stampao_errcom();
};
}
// Only this existence check and its prompt run before stato is set, so an exception here goes to
// ShowError and is not retried. Answering No (DialogResult.No, value 7) returns without printing
// anything.
if (Convert.ToString(File.Exists(Path.Combine(b4pdir,var__main_pathfile+Convert.ToString(__stampao_tipdoc.Items[(int)__stampao_tipdoc.SelectedIndex],cul)+"-"+__stampao_ndoc.Text+"-"+__stampao_nordine.Text+".txt")),cul).ToLower(cul).ToLower(cul)=="true")
{risposta=Convert.ToString((int)MessageBox.Show("Il file e' gia stato stampato, continuare ?","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// From here on, any exception saves the locals, sets the flag and calls this method again. That
// second call ends in __stampao_errcom, so a serial failure leaves the port closed instead of
// showing a raw error.
stato=1;
crlf=Convert.ToString('\r',cul)+Convert.ToString('\n',cul);
contatore="1";
// Counting from 1 to 42 inclusive builds a separator of 42 dashes.
limiteSep=42;
contSep=Convert.ToDouble(contatore,cul);
while (contSep<=limiteSep)
{{separatore=separatore+"-";
contSep=contSep+1;contatore=Convert.ToString(contSep,cul);
}
}
 ;
 ;
// This control sequence is sent once per print job, not once per copy.
__stampao_serial.Output(Convert.ToString('\u001B',cul)+"M"+Convert.ToString('\u0001',cul));
copia="1";
numCopie=Convert.ToDouble(Convert.ToString(__stampao_copie.Items[(int)__stampao_copie.SelectedIndex],cul),cul);
contCopia=Convert.ToDouble(copia,cul);
// Copies are numbered from 1 up to the value chosen in __stampao_copie. From the second copy on,
// the user must confirm the paper is aligned. Answering No stops the job before __stampao_salvadoc
// runs.
while (contCopia<=numCopie)
{if ((Convert.ToDouble((copia=="")?"0":copia,cul)>1))
{risposta=Convert.ToString((int)MessageBox.Show("Allineare carta per copia successiva","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// The company name is cut to 30 characters before the space and the VAT number are appended.
intestazione=Other.SubString(var__main_azraso,0,30);
intestazione=intestazione+" "+var__main_azpiva;
__stampao_serial.Output(intestazione+crlf);
// Every Output is followed by __stampao_pausa. This keeps each write separate from the next.
__stampao_pausa();
__stampao_serial.Output(var__main_azindi+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azcit+"  "+var__main_azprov+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
__stampao_serial.Output(Convert.ToString(__stampao_tipdoc.Items[(int)__stampao_tipdoc.SelectedIndex],cul)+" N. "+__stampao_ndoc.Text+"  ");
__stampao_pausa();
// The day and month are not zero-padded, so day 5 of month 3 prints as "5/3/".
__stampao_serial.Output("Del "+Convert.ToString(DateTime.Now.Day,cul)+"/"+Convert.ToString(DateTime.Now.Month,cul)+"/"+Convert.ToString(DateTime.Now.Year,cul)+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
intestazione=Other.SubString(__stampao_cocli.Text,0,30);
intestazione=intestazione+" "+__stampao_piva.Text;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_rasoc.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_indir.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_citta.Text+"  "+__stampao_prov.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
indice="0";
// The loop walks DefaultView, so only rows passing the current view filter are printed, in view
// order. With no rows, ultimaRiga is -1 and the loop body never runs.
ultimaRiga=__ordine_table2.dataTable.DefaultView.Count-1;
contRiga=Convert.ToDouble(indice,cul);
while (contRiga<=ultimaRiga)
{barcode=Other.SubString((string)__ordine_table2.GetCell("Barcode",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,13);
descr=Other.SubString((string)__ordine_table2.GetCell("Descrizione",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,8);
qta=Other.SubString((string)__ordine_table2.GetCell("Qta",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
prezzo=Other.SubString((string)__ordine_table2.GetCell("Prezzo",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
if (LCompareEqual(var__main_showdesc,"true"))
{riga=barcode+" "+descr+" "+qta+" "+prezzo;
}else{riga=barcode+"          "+qta;
}
__stampao_serial.Output(riga+crlf);
__stampao_pausa();
contRiga=contRiga+1;
indice=Convert.ToString(contRiga,cul);
}
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
// Each label is cut to 23 characters and each value to 9, so a totals line is at most 32
// characters.
etichetta=Other.SubString("                  P.zi ",0,23);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf);
__stampao_pausa();
// The taxable, VAT and gross totals are printed only when descriptions are shown; otherwise only
// the piece count is printed.
if (LCompareEqual(var__main_showdesc,"true"))
{etichetta2=Other.SubString("               Imp Eur ",0,23);
totale=Other.SubString(__stampao_totordine.Text,0,9);
__stampao_serial.Output(etichetta2+totale+crlf);
etichetta=Other.SubString("               IVA Eur ",0,23);
qta=Other.SubString(__stampao_totiva.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf+crlf);
__stampao_pausa();
etichetta2=Other.SubString("               Tot Eur ",0,23);
totale=Other.SubString(__stampao_totlord.Text,0,9);
__stampao_serial.Output(etichetta2+totale+crlf);
}
__stampao_pausa();
contatore="1";
// Three blank lines follow each copy, which leaves room to tear off the paper.
righeVuote=3;
contVuote=Convert.ToDouble(contatore,cul);
while (contVuote<=righeVuote)
{__stampao_serial.Output(crlf);
__stampao_pausa();
contVuote=contVuote+1;
contatore=Convert.ToString(contVuote,cul);
}
contCopia=contCopia+1;copia=Convert.ToString(contCopia,cul);
}
// This runs only after every copy has been sent.
__stampao_salvadoc();
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__stampao_stampa40=stato;
localVars=new string[] {riga,intestazione,qta,descr,crlf,totale,prezzo,barcode,etichetta2,copia,indice,contatore,risposta,separatore,etichetta};
return __stampao_stampa40();;
}
ShowError(ex,"__stampao_stampa40");;
return "";
}}
private String __stampao_stampa60()
{String riga="",intestazione="",qta="",descr="",crlf="",totale="",prezzo="",barcode="",etichetta2="",copia="",indice="",contatore="",risposta="",separatore="",etichetta="";
// This is the same re-entry restore as in the 40-column version, keyed on err__stampao_stampa60.
Double limiteSep=0D,contSep=0D,numCopie=0D,contCopia=0D,ultimaRiga=0D,contRiga=0D,righeVuote=0D,contVuote=0D;int stato=0;try{if (err__stampao_stampa60>0) {etichetta=localVars[14];
separatore=localVars[13];
risposta=localVars[12];
contatore=localVars[11];
indice=localVars[10];
copia=localVars[9];
etichetta2=localVars[8];
barcode=localVars[7];
prezzo=localVars[6];
totale=localVars[5];
crlf=localVars[4];
descr=localVars[3];
qta=localVars[2];
intestazione=localVars[1];
riga=localVars[0];
 if (err__stampao_stampa60==1) {err__stampao_stampa60=0;
return __stampao_errcom();
};
}
if (Convert.ToString(File.Exists(Path.Combine(b4pdir,var__main_pathfile+Convert.ToString(__stampao_tipdoc.Items[(int)__stampao_tipdoc.SelectedIndex],cul)+"-"+__stampao_ndoc.Text+"-"+__stampao_nordine.Text+".txt")),cul).ToLower(cul).ToLower(cul)=="true")
{risposta=Convert.ToString((int)MessageBox.Show("Il file e' gia stato stampato, continuare ?","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
Application.DoEvents();
;
stato=1;
crlf=Convert.ToString('\r',cul)+Convert.ToString('\n',cul);
contatore="1";
// The separator here is 60 dashes.
limiteSep=60;
contSep=Convert.ToDouble(contatore,cul);
while (contSep<=limiteSep)
{{separatore=separatore+"-";
contSep=contSep+1;contatore=Convert.ToString(contSep,cul);
}
}
 ;
 ;
__stampao_serial.Output(Convert.ToString('\u001B',cul)+"M"+Convert.ToString('\u0001',cul));
copia="1";
numCopie=Convert.ToDouble(Convert.ToString(__stampao_copie.Items[(int)__stampao_copie.SelectedIndex],cul),cul);
contCopia=Convert.ToDouble(copia,cul);
while (contCopia<=numCopie)
{if ((Convert.ToDouble((copia=="")?"0":copia,cul)>1))
{risposta=Convert.ToString((int)MessageBox.Show("Allineare carta per copia successiva","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// At 60 columns, the company name and customer code are cut to 48 characters.
intestazione=Other.SubString(var__main_azraso,0,48);
intestazione=intestazione+" "+var__main_azpiva;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azindi+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azcit+"  "+var__main_azprov+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
__stampao_serial.Output(Convert.ToString(__stampao_tipdoc.Items[(int)__stampao_tipdoc.SelectedIndex],cul)+" N. "+__stampao_ndoc.Text+"  ");
__stampao_pausa();
__stampao_serial.Output("Del "+Convert.ToString(DateTime.Now.Day,cul)+"/"+Convert.ToString(DateTime.Now.Month,cul)+"/"+Convert.ToString(DateTime.Now.Year,cul)+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
intestazione=Other.SubString(__stampao_cocli.Text,0,48);
intestazione=intestazione+" "+__stampao_piva.Text;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_rasoc.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_indir.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_citta.Text+"  "+__stampao_prov.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
indice="0";
ultimaRiga=__ordine_table2.dataTable.DefaultView.Count-1;
contRiga=Convert.ToDouble(indice,cul);
while (contRiga<=ultimaRiga)
{barcode=Other.SubString((string)__ordine_table2.GetCell("Barcode",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,13);
descr=Other.SubString((string)__ordine_table2.GetCell("Descrizione",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,15);
qta=Other.SubString((string)__ordine_table2.GetCell("Qta",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
prezzo=Other.SubString((string)__ordine_table2.GetCell("Prezzo",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
totale=Other.SubString((string)__ordine_table2.GetCell("Totale",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
if (LCompareEqual(var__main_showdesc,"true"))
{riga=barcode+" "+descr+" "+qta+" "+prezzo+" "+totale;
}else{riga=barcode+"                 "+qta;
}
__stampao_serial.Output(riga+crlf);
__stampao_pausa();
contRiga=contRiga+1;
indice=Convert.ToString(contRiga,cul);
}
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
if (LCompareEqual(var__main_showdesc,"true"))
{etichetta=Other.SubString("                        P.zi ",0,30);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
etichetta2=Other.SubString("   Imp Eur ",0,11);
totale=Other.SubString(__stampao_totordine.Text,0,9);
// Pieces and taxable total share one line: 30+9+11+9, up to 59 characters. The VAT and gross
// totals share the next line.
__stampao_serial.Output(etichetta+qta+etichetta2+totale+crlf+crlf);
__stampao_pausa();
etichetta=Other.SubString("                     IVA Eur ",0,30);
qta=Other.SubString(__stampao_totiva.Text,0,9);
etichetta2=Other.SubString("   Tot Eur ",0,11);
totale=Other.SubString(__stampao_totlord.Text,0,9);
__stampao_serial.Output(etichetta+qta+etichetta2+totale+crlf);
}else{etichetta=Other.SubString("                        P.zi ",0,30);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf);
}
contatore="1";
righeVuote=3;
contVuote=Convert.ToDouble(contatore,cul);
while (contVuote<=righeVuote)
{__stampao_serial.Output(crlf);
__stampao_pausa();
contVuote=contVuote+1;
contatore=Convert.ToString(contVuote,cul);
}
contCopia=contCopia+1;copia=Convert.ToString(contCopia,cul);
}
__stampao_salvadoc();
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__stampao_stampa60=stato;
localVars=new string[] {riga,intestazione,qta,descr,crlf,totale,prezzo,barcode,etichetta2,copia,indice,contatore,risposta,separatore,etichetta};
return __stampao_stampa60();;
}
ShowError(ex,"__stampao_stampa60");;
return "";
}}
private String __stampao_errcom()
{MessageBox.Show("Errore di comunicazione","ordini",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
Application.DoEvents();
// The port is closed only if it is open. The label then shows the disconnected state in red.
if (Convert.ToString(__stampao_serial.PortOpen,cul).ToLower(cul)=="true")
{__stampao_serial.PortOpen=Convert.ToBoolean("False".ToLower(cul));
}
__stampao_label2.Text="Disconnesso";
__stampao_label2.BackColor=Color.FromArgb(255,0,0);
Application.DoEvents();
return "";
}
private String __manut_uscita_click()
{try{__manut_filelist.Items.Clear();
__manut_filearray.Clear();
__manut_anagform.close();
return "";
}catch(Exception ex){ShowError(ex,"__manut_uscita_click");;
return "";
}}
private String __main_okabout_click()
{try{__main_abtpanel.Visible=Convert.ToBoolean("False".ToLower(cul));
return "";
}catch(Exception ex){ShowError(ex,"__main_okabout_click");;
return "";
}}
private String __modif_stampabtn_click()
{try{if (__modif_table2.dataTable.DefaultView.Count.ToString(cul)=="0") {return "";
}
if (htControls["__modif_flib"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__modif_flib"]);
__modif_flib=new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("modif","stampa.stampaForm"),this);
htControls["__modif_flib"]=__modif_flib;
CEnhancedObject.htShemotAzamim[__modif_flib]="__modif_flib";
__modif_flib.FullScreen(Convert.ToBoolean("True".ToLower(cul)));
__modif_flib.MinimizeBox=Convert.ToBoolean("False".ToLower(cul));
__stampa_stampaform.show();
return "";
}catch(Exception ex){ShowError(ex,"__modif_stampabtn_click");;
return "";
}}
private String __articoli_btnfilter_click()
{int stato=0;try{if (err__articoli_btnfilter_click>0 && err__articoli_btnfilter_click==1) {err__articoli_btnfilter_click=0;
return "";
}
stato=1;
// An empty filter text clears the row filter and shows all rows.
if (__articoli_txtfilter.Text=="")
{__articoli_table1.dataTable.DefaultView.RowFilter="";

}else if (Convert.ToString(__articoli_chklike.Checked,cul).ToLower(cul)=="true")
{__articoli_table1.dataTable.DefaultView.RowFilter=__articoli_cmbcolumns.Items[(int)__articoli_cmbcolumns.SelectedIndex]+" = "+Convert.ToString('\'',cul)+__articoli_txtfilter.Text.Replace("'","''")+Convert.ToString('\'',cul);
}else{__articoli_table1.dataTable.DefaultView.RowFilter=__articoli_cmbcolumns.Items[(int)__articoli_cmbcolumns.SelectedIndex]+" LIKE "+Convert.ToString('\'',cul)+'*'+__articoli_txtfilter.Text.Replace("'","''")+'*'+Convert.ToString('\'',cul);
}
 ;
// The table height is scaled by fixY, so 200 stays proportional on other screen sizes.
__articoli_table1.Height=(int)((200*fixY));
__articoli_txtfilter.Text="";
__articoli_table1.Focus();
// The filter panel closes and the input panel is disabled once the filter is applied.
inputPanel.Enabled=Convert.ToBoolean("False".ToLower(cul));
__articoli_pnlfilter.Visible=Convert.ToBoolean("False".ToLower(cul));
__articoli_panel2.Visible=Convert.ToBoolean("True".ToLower(cul));
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__articoli_btnfilter_click=stato;
localVars=new string[] {};
return __articoli_btnfilter_click();;
}
ShowError(ex,"__articoli_btnfilter_click");;
return "";
}}
}}
