using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace HID_DIAG
{
	public partial class MemoryProcess : Form  //główna klasa
	{
		//zmienne globalne dla klasy MemoryProcess
		public bool _progressBarVisible = true;         //flaga widoczności paska postępu zapisu/odczytu
		public Color _progressBarColor = Color.White;   //kolor paska postępu zapisu/odczytu
		public string _labelTitleText = "Programowanie pamięci...";  //powtarzająca się część nazwy procesu
		public string _labelStatusText = "Czekaj..."; //informacja o aktualnie wykonywanej operacji
		public bool _buttonQuitEnabled = true; //flaga dostępności przycisku wyjścia
		public string _buttonQuitText = "Anuluj"; //tekst (zadanie) wykonywane po kliknięciu przycisku wyjścia
		public bool _autoCloseChecked = true;	//flaga czy zamknąć okno po zakończeniu operacji
        public bool _flagCanceledOperation = false;	//flaga żądania przerwania operacji - w MELLELIO(zewnętrne okno)
        public bool _flagVppProblem = false;	//flaga wykrycia zbyt dużego prądu programowania
		public byte _progressBarValue;  //wartość paska postępu
		public bool _waitingDotsEnabled = false; //flaga widoczności kropek przedłużających nazwę procesu
		private ushort _waitingDotsCounter;	//licznik kropek przedłużających nazwę procesu
		private string _waitingDots = "."; //zmienna przechowująca stan kropek przedłużających nazwę procesu


		
		//inicjalizacja klasy MemoryProcess
		public MemoryProcess()
		{
			InitializeComponent();  //inicjalizacja komponentów okna
		}


		//funkcja powodująca zamknięcie bieżącego formularza MemoryProcess
		public void CloseForm()
		{
			// Owner must be set before showing this form; the owner is re-enabled here because it
			// is expected to be disabled while this window is open.
			this.Owner.Enabled = true;				//aktywuj oknow glownym
			this.Owner.Focus();						//skup uwagę na oknie głównym
			this.Close();							//zamknij okno...
		}
		
       
		//funkcja przypisana do zdarzenia, w którym nastąpiło kliknięcie przycisku wyjścia
		private void button_quit_Click(object sender, EventArgs e)
		{
			// The button doubles as cancel and close: only the exact text "Anuluj" requests
			// cancellation; any other text (such as "OK") goes straight to CloseForm.
			if(_buttonQuitText == "Anuluj")
			{
				_flagCanceledOperation = true; //ustaw flagę przerwania operacji, na czas gdy bieżąca operacja
                                               //a w szczególności opakowanie danych dla stosu protokołu transmisji
									 		   //znajdzie się w odpowiednim miejscu, wtedy odczyta wartość flagi
				                               //i wykona właściwą operację
                int i = 10;                //licznik iteracji oczekiwania na wyzerowanie wartości flagi przerwania operacji											   
				// Waits up to 10 x 100 ms = 1 s for the worker to clear _flagCanceledOperation.
				// Thread.Sleep runs on the UI thread, so timerRefreshing does not tick during the
				// wait and the button changes below are not shown until it ends.
				while(_flagCanceledOperation && i>0) //czekaj na wyzerowanie wartości flagi przerwania operacji
				{
					_buttonQuitEnabled = false; //zablokuj przycisk
					_buttonQuitText = "Czekaj..."; //modyfikuj informację na widocznym przycisku
                    i--;							//zmniejsz licznik
                    Thread.Sleep(100);		//wstrzymaj wątek MemoryProcess na 100 milisekund
					// On timeout the flag and button are restored before asking, so the form is
					// consistent whichever answer is given.
					if(i==0)				//w przypadku przekroczenia dopuszczalnego czasu oczekiwania
						{
							_flagCanceledOperation = false; //wyzeruj flagę żądania przerwania operacji
                            _buttonQuitEnabled = true;  //odblokuj przycisk wyjścia
							_buttonQuitText = "Anuluj"; //wróć do napisu domyślnego, dla przycisku wyjścia (Anuluj)
                            i = 1;				//ustaw warunek wyjścia z pętli

                            //zapytaj użytkownika co dalej
                            DialogResult result = MessageBox.Show("Nie udało się przerwać bieżącej operacji.", "Niepowodzenie.", MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
									   switch(result)
											{
												case DialogResult.Retry:  //jeżeli użytkownik wybiera ponownie to
                                                    // Retry requests the cancel again and restarts the
                                                    // full 1 s wait.
                                                    _flagCanceledOperation = true;
                                                    i = 10;				//ustaw warunek
													break;				//wróć na polecenia...
												case DialogResult.Cancel: //jeżeli użytkownik wybiera anulowanie to
                                                    // Cancel leaves the window open; only Retry or
                                                    // leaving the loop reaches CloseForm.
                                                    i = 0;				//ustaw warunek wyjścia z pętli
													return;				//wyjdź poza funckję
												default:
                                                    break;				//kontynuuj funckję
											}
                      	}
				}
	
            }

            CloseForm();	//zamknij okno
		}

		
		//funckja przypisana do zdarzenia, w którym nastąpiło odświeżenie wartości tego formularza
		private void timerRefreshing_Tick(object sender, EventArgs e)
		{
            // The flag is cleared before the modal box, so one detection shows one message even
            // though the timer keeps ticking while the box is open.
            if (_flagVppProblem ==  true)   //flaga wykrycia zbyt dużego prądu programowania //do MELLELIO
            {
                _flagVppProblem = false;
                MessageBox.Show("UWAGA – zbyt duży pobór prądu! (>100mA).\n" +
                "Dla bezpieczeństwa przerwano operacje.\n" +
                "\n" +
                "Możliwe przyczyny:\n" +
                " a) jeżeli programujesz pamięć w zintegrowanej podstawce:\n" +
                "  I. zwarcie w układzie lub uszkodzona pamięć\n" +
                "    ->sprawdź połączenia,\n" +
                " b) jeżeli programujesz pamięć w zewnętrznym układzie:\n" +
                "  I.   zwarcie w układzie lub nieprawidłowe połączenia,\n" +
                "  II.  zbyt duży pobór prądu układu zewnętrznego\n" +
                "   ->odłącz niepotrzebne odbiorniki lub...\n" +
                "   ->podłącz zewnętrzne źródło zasilania układu zewnętrznego lub...\n" +
                "   ->umieść pamięć w zintegrowanej podstawce,\n" +
                "  III. konflikt napięć:\n" +
                "   -jeżeli pamięć w układzie posiada własne źródło zasilania to:\n" +
                "      ->wyłącz w programie napięcie programujące (VPP = OFF) lub...\n" +
                "      ->odłącz zasilanie układu zewnętrznego.\n",
               "Błąd krytyczny.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
			// Public fields are written by other code and copied to the controls only here, on the
			// timer tick; comparing first avoids needless repaints.
			if(colorProgressBar1.Value != _progressBarValue) //zmiana wartości paska postępu
				{
					colorProgressBar1.Value = _progressBarValue; //zaktualizuj wartość na pasku postępu
				}
			if(colorProgressBar1.Visible != _progressBarVisible) //zmiana widoczności paska postępu
				{
					colorProgressBar1.Visible = _progressBarVisible; //zaktualizuj widoczność paska postępu 
				}
			if(colorProgressBar1.BarColor != _progressBarColor)	//zmina koloru paska postępu
				{
					colorProgressBar1.BarColor  = _progressBarColor; //zaktualizuj kolor paska postępu
				}

			if(label_title.Text != _labelTitleText) //zmiana informacji w głównym/tytułowym etykiecie
				{
					label_title.Text = _labelTitleText; //zaktualizuj informację w głównym/tytułowym etykiecie
				}
			if(label_status.Text != _labelStatusText) //zmina informacji w etykiecie "statusowej"
				{
					label_status.Text = _labelStatusText; //zaktulizuj informację w etykiecie "statusowej"
				}

			if(button_quit.Enabled != _buttonQuitEnabled) //zmiana dostępności przycisku wyjścia
				{
					button_quit.Enabled = _buttonQuitEnabled; //zaktualizuj dostępność przycisku wyjścia
				}

			if(button_quit.Text != _buttonQuitText) //zmiana informacji na przycisku wyjścia
				{
					button_quit.Text = _buttonQuitText; //zaktualizuj informację na przycisku wyjścia
				}

			if(checkBox_autoClose.Checked != _autoCloseChecked) //zmiana zaznaczenia pola autowyłączenia
				{
					checkBox_autoClose.Checked = _autoCloseChecked; //zaktualizuj zaznaczenie pola autowyłączenia
				}

			// Holds on every tick while the button reads "OK", so timerCloseForm is re-enabled
			// repeatedly; it fires once 500 ms later and disables itself.
			if(_autoCloseChecked && _buttonQuitText == "OK") //jeżeli zaznaczono pole i był zapytanie o akceptację
				{
					timerCloseForm.Enabled = true; //załącz odliczanie do autozamknięcia formularza
				}



			//oczekiwanie
			_waitingDotsCounter ++;

			// At the 100 ms default timer interval: "." for about 1 s, ".." for 1 s, "..." for 1
			// s, then the 30-tick cycle restarts.
			if( _waitingDotsCounter >= 10) //zmina szybkości oczekiwania
				{
					_waitingDots = "..";
				}
			if( _waitingDotsCounter >= 20) //zmina szybkości oczekiwania
				{
					_waitingDots = "...";
				}
			if( _waitingDotsCounter >= 30) //zmina szybkości oczekiwania
				{
					_waitingDots = ".";
					_waitingDotsCounter = 0;
				}
			
			if(_waitingDotsEnabled)
				{
					// Placed 3 px right of the status label's current width, recomputed each tick
					// because label_status is AutoSize and its text changes.
					label_dots.Location = new Point(label_status.Location.X + label_status.Size.Width + 3, label_status.Location.Y);
					label_dots.Text = _waitingDots; //aktualizuj etykietę "..."
				}
			else label_dots.Text = ""; //usuń (ukryj) etykietę "..."
		}

		//funkcja przypisana do zdarzenia wyświetlenia formularza
		private void MemoryProcess_Shown(object sender, EventArgs e)
		{
		}

		//funkcja przypisana do zdarzenia, w którym wygasł licznik czasu
		private void timerCloseForm_Tick(object sender, EventArgs e)
		{
            timerCloseForm.Enabled = false;
			// Skipped while a cancel request is still pending, so the automatic close does not run
			// into the cancel wait loop.
			if(!_flagCanceledOperation)
				{
					button_quit_Click(sender, e);
				}
		}

		//funkcja przypisana do zdarzenia, w którym zmieniono stan zaznaczenia pola autowyłączenia
		private void checkBox_autoClose_CheckedChanged(object sender, EventArgs e)
		{
            // Keeps the field in step with user clicks; otherwise the next refresh tick would
            // overwrite the checkbox with the old field value.
            _autoCloseChecked = checkBox_autoClose.Checked;
		}


	}
}
