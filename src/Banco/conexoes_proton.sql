-- Banco na nuvem (MySQL): conexões com o Próton de cada empresa, lidas e gravadas por frmParametros.
CREATE TABLE IF NOT EXISTS conexoes_proton (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    empresa INT NULL,
    nome VARCHAR(100) NULL,
    hostLocal VARCHAR(100) NULL,
    hostRemoto VARCHAR(100) NULL,
    porta VARCHAR(10) NULL,
    sid VARCHAR(50) NULL,
    user VARCHAR(50) NULL,
    pass VARCHAR(100) NULL,
    ativo TINYINT(1) NOT NULL DEFAULT 0,
    codUnidade VARCHAR(100) NULL,
    conexaoLocal VARCHAR(5) NOT NULL DEFAULT 'True'
);
